using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Runtime.Serialization.Formatters;
using System.Xml.Serialization;
using System.Data;
using System.Xml.Schema ;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement ;

/// <summary>
/// A wrapper class around various TAPI Functions for Windows dial-up
/// networking
/// </summary>
namespace WindLDR.Globals.TAPI2Wrapper
{
    /// <summary>
    /// Tapi class
    /// </summary>
    public class Tapi
    {
        #region Members

        public const uint LowVersion				= 0x00010003; // TAPI 1.3
        public const uint HighVersion				= 0x00020002; // TAPI 2.2
        public const uint TSPExtensionLowVersion	= 0x00010001; // TAPI Extension Layer 1.1
        public const uint TSPExtensionHighVersion	= 0x00020002; // TAPI Extension Layer 2.2

        public const string DeviceClass				= "comm/datamodem";

        // private members first
        private string				friendlyApplicationName;
        private IntPtr				applicationHandle;
        private IntPtr				tapiHandle;			// this is the handle to TAPI
        private uint				numberOfDevices;	// num devices returned by LineInit
        private uint				tapiVersion;		// to be negotiated
        private TapiLine []			tapiLines;			// Collection to store the lines as they open
        private LineCallBack		tapiCallBack;

        // Event handlers
        private CallStateEventHandler	callStateEvent;
        private LineReplyEventHandler	lineReplyEvent;

        #endregion

        #region Windows API TAPI 2 Imports

        /// <summary>
        /// Closes line indicated by passed handle.
        /// </summary>
        /// <param name="hLine"></param>
        /// <returns></returns>
        [DllImport("Tapi32.dll",
            SetLastError =	true,
            CharSet =	CharSet.Auto)]
        internal static extern LineErrorReturn lineClose(IntPtr hLine);

        /// <summary>
        /// display lines property dialog
        /// </summary>
        /// <param name="dwDeviceID"></param>
        /// <param name="hwndOwner"></param>
        /// <param name="lpszDeviceClass"></param>
        /// <returns></returns>
        [DllImport("tapi32.dll", EntryPoint = "lineConfigDialogW", CharSet = CharSet.Auto)]
        internal static extern LineErrorReturn lineConfigDialog(uint dwDeviceID, IntPtr hwndOwner, String lpszDeviceClass);
        
        /// <summary>
        /// Deallocates a call and return it to the idle condition.
        /// </summary>
        /// <param name="hLine"></param>
        /// <returns></returns>
        [DllImport("Tapi32.dll",
            SetLastError =	true,
            CharSet =	CharSet.Auto)]
        internal static extern LineErrorReturn lineDeallocateCall(IntPtr hLine);

        /// <summary>
        /// Releases the specified telephoney call.
        /// </summary>
        /// <param name="hCall"></param>
        /// <param name="UserInfo"></param>
        /// <param name="dwSize"></param>
        /// <returns></returns>
        [DllImport("Tapi32.dll",
            SetLastError =	true,
            CharSet =	CharSet.Auto)]
        internal static extern LineErrorReturn lineDrop(IntPtr hCall, string UserInfo, uint dwSize);

        /// <summary>
        /// Retrieves the device capabilities for a specified device.
        /// </summary>
        /// <param name="hLineApp"></param>
        /// <param name="dwDeviceID"></param>
        /// <param name="dwAPIVersion"></param>
        /// <param name="dwExtVersion"></param>
        /// <param name="lpLineDevCaps"></param>
        /// <returns></returns>
        [DllImport("Tapi32.dll",
            EntryPoint =	"lineGetDevCapsW",
            SetLastError =	true,
            CharSet =	CharSet.Auto)]
        internal static extern LineErrorReturn lineGetDevCaps(IntPtr hLineApp, uint dwDeviceID,
            uint dwAPIVersion, uint dwExtVersion, IntPtr lpLineDevCaps);

        /// <summary>
        /// Initializes application's use of TAPI line device.  Registers app with TAPI and returns to app
        /// the number of lines avail that are capable of using the API version specified.  The app's
        /// callback is registered with TAPI
        /// </summary>
        /// <param name="hLineApp"></param>
        /// <param name="hAppHandle"></param>
        /// <param name="lCalllBack"></param>
        /// <param name="FriendlyAppName"></param>
        /// <param name="NumDevices"></param>
        /// <param name="APIVersion"></param>
        /// <param name="lineExInitParams"></param>
        /// <returns></returns>
        [DllImport("Tapi32.dll",
            EntryPoint =	"lineInitializeExW",
            SetLastError =	true,
            CharSet =	CharSet.Auto)]
        internal static extern LineErrorReturn lineInitializeEx(
            out IntPtr hLineApp,
            IntPtr hAppHandle,
            LineCallBack lCalllBack,
            String FriendlyAppName,
            out uint NumDevices,
            ref uint APIVersion,
            ref LineInitializeExParameters lineExInitParams);

        /// <summary>
        /// Dials a specified telephone number
        /// </summary>
        /// <param name="hLine"></param>
        /// <param name="hCall"></param>
        /// <param name="DestAddress"></param>
        /// <param name="CountryCode"></param>
        /// <param name="lpCallParams"></param>
        /// <returns></returns>
        [DllImport("Tapi32.dll",
            EntryPoint =	"lineMakeCallW",
            SetLastError =	true,
            CharSet =	CharSet.Auto)]
        internal static extern int lineMakeCall(IntPtr hLine, out IntPtr hCall,
            string DestAddress, uint CountryCode, IntPtr lpCallParams);

        /// <summary>
        /// Negotiates the highest TAPI version in a specified range between TAPI.dll and TSP for a line
        /// </summary>
        /// <param name="hLineApp"></param>
        /// <param name="dwDeviceID"></param>
        /// <param name="dwAPILowVersion"></param>
        /// <param name="dwAPIHighVersion"></param>
        /// <param name="lpdwAPIVersion"></param>
        /// <param name="lpExtensionID"></param>
        /// <returns></returns>
        [DllImport("Tapi32.dll",
            SetLastError =	true,
            CharSet =	CharSet.Auto)]
        internal static extern LineErrorReturn lineNegotiateAPIVersion(IntPtr hLineApp,
            uint dwDeviceID, uint dwAPILowVersion, uint dwAPIHighVersion,
            out uint lpdwAPIVersion, out LineExtensionID lpExtensionID);

        /// <summary>
        /// Negotiates the highest TSP extension version in a specified range between
        /// TAPI.dll and TSP for a line
        /// </summary>
        /// <param name="hLineApp"></param>
        /// <param name="dwDeviceID"></param>
        /// <param name="dwAPIVersion"></param>
        /// <param name="dwExtLowVersion"></param>
        /// <param name="dwExtHighVersion"></param>
        /// <param name="dwExtVersion"></param>
        /// <returns></returns>
        [DllImport("Tapi32.dll",
            SetLastError =	true,
            CharSet =	CharSet.Auto)]
        internal static extern LineErrorReturn lineNegotiateExtVersion(IntPtr hLineApp,
            uint dwDeviceID, uint dwAPIVersion, uint dwExtLowVersion,
            uint dwExtHighVersion, out uint dwExtVersion);

        /// <summary>
        /// Opens the specified line device.
        /// </summary>
        /// <param name="hLineApp"></param>
        /// <param name="dwDeviceID"></param>
        /// <param name="hLine"></param>
        /// <param name="dwAPIVersion"></param>
        /// <param name="dwExtVersion"></param>
        /// <param name="dwCallbackInstance"></param>
        /// <param name="dwPrivileges"></param>
        /// <param name="dwMediaModes"></param>
        /// <param name="lpCallParams"></param>
        /// <returns></returns>
        [DllImport("Tapi32.dll",
            EntryPoint =	"lineOpenW",
            SetLastError =	true,
            CharSet =	CharSet.Auto)]
        internal static extern LineErrorReturn lineOpen(IntPtr hLineApp, uint dwDeviceID,
            out IntPtr hLine, uint dwAPIVersion, uint dwExtVersion, LineCallBack dwCallbackInstance,
            LineCallPrivilege dwPrivileges, LineMediaMode dwMediaModes, LineCallParameters lpCallParams);

        /// <summary>
        /// Gets the line and address status messages for specified line device
        /// </summary>
        /// <param name="hLine"></param>
        /// <param name="dwLineStates"></param>
        /// <param name="dwAddressStates"></param>
        /// <returns></returns>
        [DllImport("Tapi32.dll",
            SetLastError =	true,
            CharSet =	CharSet.Auto)]
        internal static extern LineErrorReturn lineGetStatusMessages(IntPtr hLine,
            out LineDeviceState dwLineStates, out LineAddressState dwAddressStates);
        [DllImport("Tapi32.dll",
            SetLastError =	true,
            CharSet =	CharSet.Auto)]
        internal static extern LineErrorReturn lineSetStatusMessages(IntPtr hLine,
            LineDeviceState dwLineStates, LineAddressState dwAddressStates);

        [DllImport("Tapi32.dll",
            SetLastError =	true,
            CharSet =	CharSet.Auto)]
        internal static extern LineErrorReturn lineShutdown(IntPtr hTapi);

        /// <summary>
        /// Translates an address into a dialable string
        /// </summary>
        /// <param name="hLineApp"></param>
        /// <param name="dwDeviceID"></param>
        /// <param name="dwAPIVersion"></param>
        /// <param name="AddressIn"></param>
        /// <param name="dwCard"></param>
        /// <param name="dwTranslateOptions"></param>
        /// <param name="lpTranslateOutput"></param>
        /// <returns></returns>
        [DllImport("Tapi32.dll",
            EntryPoint =	"lineTranslateAddressW",
            SetLastError =	true,
            CharSet =	CharSet.Auto)]
        internal static extern LineErrorReturn lineTranslateAddress
            (IntPtr hLineApp, uint dwDeviceID, uint dwAPIVersion, string AddressIn,
            uint dwCard, uint dwTranslateOptions, IntPtr lpTranslateOutput);

        /// <summary>
        /// Displays an application-modal, line-specific dialog box that allows the user to dial from an
        /// already reported phone number
        /// </summary>
        /// <param name="hLineApp"></param>
        /// <param name="dwDeviceID"></param>
        /// <param name="dwAPIVersion"></param>
        /// <param name="hwndOwner"></param>
        /// <param name="lpszAddressIn"></param>
        /// <returns></returns>
        [DllImport("Tapi32.dll",
            EntryPoint =	"lineTranslateDialogW",
            SetLastError =	true,
            CharSet =	CharSet.Auto)]
        internal static extern LineErrorReturn lineTranslateDialog(IntPtr hLineApp,
            uint dwDeviceID, uint dwAPIVersion, IntPtr hwndOwner, string lpszAddressIn);

        /// <summary>
        /// Teturns a device ID for the specified device associated with the address, call, or line
        /// </summary>
        /// <param name="hLine"></param>
        /// <param name="dwAddressID"></param>
        /// <param name="hCall"></param>
        /// <param name="dwSelect"></param>
        /// <param name="lpDeviceID"></param>
        /// <param name="lpszDeviceClass"></param>
        /// <returns></returns>
        [DllImport("Tapi32.dll",
            SetLastError =	true,
            CharSet =	CharSet.Auto)]
        internal static extern LineErrorReturn lineGetID(IntPtr hLine, uint dwAddressID, IntPtr hCall,
            uint dwSelect, IntPtr lpDeviceID, string lpszDeviceClass);
    #endregion

        #region Constructor and Initialize routines

        /// <summary>
        /// Default construction, creates an instance of Tapi with default options specified
        /// </summary>
        /// <param name="applicationName"></param>
        /// <param name="version"></param>
        /// <param name="applicationHandle"></param>
        public Tapi(string applicationName , uint version , IntPtr applicationHandle) : this(applicationName , version , applicationHandle , LineInitializeExOptions.USEHIDDENWINDOW)
        {
        }

        /// <summary>
        /// Tapi constructor, creates an instance of Tapi with specified options
        /// </summary>
        /// <param name="AppName"></param>
        /// <param name="Version"></param>
        /// <param name="AppHandle"></param>
        public Tapi(string AppName, uint Version, IntPtr AppHandle , LineInitializeExOptions options)
		{
			friendlyApplicationName = AppName;
			tapiVersion = Version;
			applicationHandle = AppHandle;
			// The delegate is kept in a field so the garbage collector cannot collect it while
			// unmanaged TAPI still holds the callback pointer. Releasing it early would crash the
			// process on the next event.
			tapiCallBack = new LineCallBack(MainLineCallBack);

			// initialize tapi
            LineInitializeExParameters lineInitParams = new LineInitializeExParameters();
			
			// TAPI checks dwTotalSize against the structure size, so all three size fields are set
			// to the marshalled size.
			lineInitParams.dwTotalSize = (uint)Marshal.SizeOf(lineInitParams);
			lineInitParams.dwNeededSize = lineInitParams.dwTotalSize;
			lineInitParams.dwUsedSize = lineInitParams.dwTotalSize;
			lineInitParams.hEvent = System.IntPtr.Zero;
			lineInitParams.dwOptions = (uint) options;
			
			try
			{
				LineErrorReturn lineError;
                
                // tapiVersion is passed by ref: it goes in as the highest version the application
                // asks for and comes back as the version TAPI agreed to.
                lineError = lineInitializeEx(out tapiHandle, 
					applicationHandle, 
					tapiCallBack, 
					friendlyApplicationName,
					out numberOfDevices, 
					ref tapiVersion, 
					ref lineInitParams);
				
				// On failure the error is shown and TAPI is shut down, yet InitializeLines still
				// runs afterwards. numberOfDevices has no guaranteed value in that case.
				if(lineError!=LineErrorReturn.OK)
				{
					LineErrorDisplay((uint)lineError);
					ShutDown();
				}
				lineError = InitializeLines();
			}
			catch(Exception ex)
			{
                // Exceptions here are shown to the user rather than rethrown, so a Tapi object can
                // exist without a usable handle or line list.
                System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}

        /// <summary>
        /// Initialize data about available lines for use 
        /// </summary>
        /// <returns></returns>
        private LineErrorReturn InitializeLines()
        {
            LineErrorReturn    lineError;
            LineExtensionID    extID;
            uint               TSPVersion;

            // Use a List for storage while we create the full and true array
            // since we can't pass an 'out' array into a function
            List <TapiLine> lines = new List<TapiLine>();

            // Device IDs run from 0 to numberOfDevices - 1, as reported by lineInitializeEx.
            for(int i=0; i < numberOfDevices; ++i)
            {
                TapiLine    line;
      
                line = new TapiLine(this, (uint)i );
                
                // A device joins tapiLines only if a TAPI version between 1.3 and 2.2 can be
                // negotiated for it. Incompatible devices are left out, so an array index is not
                // the same as a device ID.
                lineError = lineNegotiateAPIVersion(tapiHandle,
                    (uint)i,
                    Tapi.LowVersion,
                    Tapi.HighVersion,
                    out TSPVersion,
                    out extID);

                if(lineError == LineErrorReturn.OK)
                {
                    line.tapiNegotiatedVersion = TSPVersion;
                    line.extensionID = extID;
                    line.isCompatible = true;
                    
                    // retrieve extension version
                    if(lineNegotiateExtVersion(tapiHandle,
                        (uint)i,
                        line.TapiNegotiatedVersion,
                        Tapi.TSPExtensionLowVersion,
                        Tapi.TSPExtensionHighVersion,
                        out line.extensionVersion) != LineErrorReturn.OK)
                        line.extensionVersion = 0;

                    // Device capabilities are queried after the version is agreed, since the query
                    // depends on the negotiated version.
                    line.GetDeviceCaps();

                    lines.Add(line);
                }
                else
                {
                    line.isCompatible = false;
                    LineErrorDisplay((uint)lineError);
                }
            }

            // Now store the actual correct and pretty array into its member location
            tapiLines = new TapiLine[lines.Count];
            // ToArray creates its own array, which replaces the one allocated on the line above.
            tapiLines = lines.ToArray();

            // The result is always OK, even when every device failed negotiation. Check
            // Lines.Length to tell whether any line is usable.
            return LineErrorReturn.OK;
        }
        /// <summary>
        /// Close opened lines
        /// </summary>
        private void CloseLines()
        {
            // tapiLines is null when initialization threw before InitializeLines completed.
            if(tapiLines == null)
                return;

            for(int i = 0; i < tapiLines.Length; ++i)
            {
                if(tapiLines[i] != null)
                {
                    tapiLines[i].LineClose();
                }
            }
        }
        #endregion

        #region Entire Dial/ HandleCall Process Routine

        public LineErrorReturn DialNumber(TapiLine line,
            string dialNumber,
            TapiCall call,
            ref IntPtr callHandle)
        {
            LineErrorReturn        ret = LineErrorReturn.OK;
            LineTranslateOutput    outp = new LineTranslateOutput();
            LineCallParameters     icp = new LineCallParameters();

            uint            callParamSize;
            string          translateAddr;
            int             requestID;
            byte[]          totalBuffer = null;
            
            Decoder         decoderType = null;
            StringFormat    lineStringFormat = line.StringFormat;

            // reset so it doesn't interfere with fail           
            call.Handle = IntPtr.Zero;

            // This translates the number; sometimes it needs a dialog to do so, we find
            // this out by checking the return.
            ret = GetTranslateAddress(line, dialNumber, ref outp, ref totalBuffer);
            
            // INIFILECORRUPT means the user's location settings need attention. The translate
            // dialog gives the user a chance to fix them, after which translation is tried once
            // more from a fresh output structure.
            if(ret == LineErrorReturn.INIFILECORRUPT)
            {
                if(lineTranslateDialog(tapiHandle, line.DeviceID, tapiVersion, IntPtr.Zero, dialNumber) == LineErrorReturn.OK)
                {
                    outp = new LineTranslateOutput ();
                    totalBuffer = null;
                    ret = GetTranslateAddress(line, dialNumber, ref outp, ref totalBuffer);
                }
            }

            if(ret != LineErrorReturn.OK)
            {
                return ret;
            }
 
            // Time to actually get to work, first get all my decoders in sync
            decoderType = GetDecoder(lineStringFormat);

            // get displayable string
            StringFromByteArray(totalBuffer, (int)outp.dwDisplayableStringOffset, (int)outp.dwDisplayableStringSize, decoderType);
            
            // get dialable string and dial
            translateAddr = StringFromByteArray(totalBuffer, (int)outp.dwDialableStringOffset, (int)outp.dwDialableStringSize, decoderType);
            
            // Create a universal pointer we can convert into a pointer address for use
            // with the TapiLineCallParameters structure.
            callParamSize = (uint)Marshal.SizeOf(icp);
            // The total size covers the fixed parameter block plus the trailing space that
            // receives the dial-string pointer written below.
            icp.dwTotalSize = callParamSize + Math.Max(outp.dwDisplayableStringSize, (uint)IntPtr.Size);
            icp.dwBearerMode = (uint)LineBearerMode.VOICE;
            icp.dwMediaMode = (uint)LineMediaMode.DATAMODEM;
            icp.dwCallParamFlags = (uint)LineCallParameterFlags.IDLE;
            icp.dwAddressMode = (uint)LineAddressMode.DIALABLEADDR;
            icp.dwAddressID = 0;
            icp.dwMinRate = 1200;
            icp.dwMaxRate = 115200;

            IntPtr callParamBuffer = Marshal.AllocHGlobal((int)icp.dwTotalSize);
            // The buffer is sized from the dialable string size, matching the dwDialableStringSize
            // bytes the copy below writes into it.
            IntPtr pDialString = Marshal.AllocHGlobal((int)outp.dwDialableStringSize);
            
            Marshal.StructureToPtr(icp, callParamBuffer, false);
            System.Runtime.InteropServices.Marshal.Copy(totalBuffer, (int)outp.dwDialableStringOffset, pDialString, (int)outp.dwDialableStringSize);
            // Writes the address of the dial string directly after the fixed part of the call
            // parameters, at offset callParamSize, which is the extra space reserved in
            // dwTotalSize above.
            System.Runtime.InteropServices.Marshal.WriteIntPtr (callParamBuffer, (int)callParamSize, pDialString);
            // pDialString is freed here, before lineMakeCall runs, so the pointer stored in
            // callParamBuffer no longer refers to live memory when the call parameters are read.
            Marshal.FreeHGlobal(pDialString);

            // Second make the call

            callHandle = IntPtr.Zero;

            // The country code is passed as 0, and the translated dialable string is sent as the
            // destination address.
            requestID = lineMakeCall(line.Handle,
                out callHandle,
                translateAddr,
                0,
                callParamBuffer);

            // lineMakeCall returns once the request is queued; the actual outcome arrives later as
            // a LINE_REPLY carrying this request ID.
            Marshal.FreeHGlobal(callParamBuffer);
  
            // The request ID is stored so that LINE_REPLY events can be matched to this call.
            call.RequestID = requestID;
            call.LineHandle= line.Handle;

            // Check result
            if(requestID > 0)
            {
                ret = LineErrorReturn.OK;
            }
            else
            {                
                // lineMakeCall returns a positive request ID when the request is queued and a
                // negative error code when it fails; the cast through uint maps the negative int
                // onto the 0x8000xxxx LineErrorReturn values.
                ret = ((LineErrorReturn)(uint)requestID);
            }        

            return ret;
        }

        /// <summary>
        /// Get the translated address from a dialed number via TAPI.
        /// </summary>
        /// <param name="line">The active TapiLine object this pertains to.</param>
        /// <param name="dialNumber">The number to dial</param>
        /// <param name="translateOutput">the object containing outgoing info on the translation</param>
        /// <param name="totalBuffer"> the overall output buffer.</param>
        /// <returns></returns>
        public LineErrorReturn GetTranslateAddress(TapiLine line,
            string dialNumber,
            ref LineTranslateOutput translateOutput,
            ref byte[] totalBuffer)
        {
            int             structSize;
            uint            totalBufferSize;
            uint            totalNeeded;
            IntPtr          pStruct;
            LineErrorReturn ret;

            structSize = Marshal.SizeOf(translateOutput);

            // The 1000 extra bytes leave room for the variable-length strings TAPI appends after
            // the fixed structure. For example, a 40-byte struct gives a 1040-byte buffer.
            totalBufferSize = (uint)structSize + 1000;
            
            translateOutput.dwTotalSize = totalBufferSize;

            pStruct = Marshal.AllocHGlobal((int)totalBufferSize);
            // dwTotalSize has to be in unmanaged memory before the call, because TAPI reads it to
            // learn how much room it may write into.
            Marshal.StructureToPtr(translateOutput, pStruct, true);
            
			// Call translate address, which will return the needed buffer size, but return 0 (LineErrorReturn.OK)
			ret = lineTranslateAddress(tapiHandle, line.DeviceID, 
				tapiVersion, dialNumber, 0, 0, pStruct);
			
            Marshal.PtrToStructure(pStruct, translateOutput);
            
            // totalBufferSize is re-read from the returned structure, so the copy length follows
            // the size that TAPI reports.
            totalBufferSize = translateOutput.dwTotalSize;
            totalNeeded = translateOutput.dwNeededSize;

            // retry once with the size TAPI asked for
            if(ret == LineErrorReturn.OK && totalNeeded > totalBufferSize)
            {
                Marshal.FreeHGlobal(pStruct);
                translateOutput.dwTotalSize = totalNeeded;
                pStruct = Marshal.AllocHGlobal((int)totalNeeded);
                Marshal.StructureToPtr(translateOutput, pStruct, false);
                ret = lineTranslateAddress(tapiHandle, line.DeviceID, 
                    tapiVersion, dialNumber, 0, 0, pStruct);
                Marshal.PtrToStructure(pStruct, translateOutput);
                totalBufferSize = translateOutput.dwTotalSize;
                totalNeeded = translateOutput.dwNeededSize;
            }

            // copy the output only when the call succeeded and the buffer was large enough
            if(!((ret == LineErrorReturn.OK && totalNeeded > totalBufferSize) ||
                ret == LineErrorReturn.STRUCTURETOOSMALL))
            {
                totalBuffer = new byte[totalBufferSize];
                
                // pain; must copy memory token onto object via void *
                Marshal.Copy(pStruct, totalBuffer, 0, (int)totalBufferSize);
            }
            else if(ret == LineErrorReturn.OK)
            {
                ret = LineErrorReturn.STRUCTURETOOSMALL;
            }

            Marshal.FreeHGlobal(pStruct);
            
            return ret;
        }

        /// <summary>
        /// Gets the communication handle for the a connected call. Make sure to not close 
        /// this handle as a call later or the port will report invalid handle.
        /// </summary>
        /// <param name="line">the active line object</param>
        /// <param name="call">the active call to retrieve the port for</param>
        /// <returns></returns>
        public IntPtr GetCommunicationHandle(TapiLine line, TapiCall call)
        {
            IntPtr ret = IntPtr.Zero;

            LineErrorReturn lineError;

            int structSize;
            uint totalBufferSize;
            uint totalNeeded;

            VariablySizedString infoOut = new VariablySizedString();

            IntPtr pStruct;

            structSize = Marshal.SizeOf(infoOut) ;
            
            // the value "1000" serves no real purpose by itself, it is simply there as 
            // we will be reading returned values, we could set this exactly to structSize
            totalBufferSize = (uint)structSize + 1000;

            infoOut.dwTotalSize = totalBufferSize;
            pStruct = Marshal.AllocHGlobal((int)totalBufferSize);
            Marshal.StructureToPtr(infoOut, pStruct, true);

            // Get the device ID of the call, the returned string holds the port handle
            lineError = lineGetID(line.Handle, (uint)call.LineAddressID, 
                call.Handle, (uint)LineCallSelect.Call, pStruct, DeviceClass);

            Marshal.PtrToStructure(pStruct, infoOut);   
            
            totalBufferSize = infoOut.dwTotalSize;
            totalNeeded = infoOut.dwNeededSize;

            // read the handle only when the call succeeded and the buffer was large enough
            if(lineError == LineErrorReturn.OK && totalNeeded <= totalBufferSize)
            {
                byte [] totalBuffer;

                totalBuffer = new byte[totalBufferSize];

                // pain; must copy memory token onto object via void *
                Marshal.Copy(pStruct, totalBuffer, 0, (int)totalBufferSize);
                
                // The data returned for "comm/datamodem" starts with the port handle, read here as
                // a 32-bit value at dwStringOffset. A 64-bit handle would be cut down to its low
                // 32 bits.
                ret = new IntPtr(BitConverter.ToInt32(totalBuffer, (int)infoOut.dwStringOffset));
            }

            Marshal.FreeHGlobal(pStruct);
            
            return ret;
        }
        #endregion


        #region TapiShutdown
        
        public LineErrorReturn ShutDown(TapiCall call)
        {
            if(call != null)
            {
                // The call is hung up before the lines are closed and TAPI is shut down.
                call.HangUp();
            }

            return ShutDown();
        }
        public LineErrorReturn ShutDown()
        {
            CloseLines();

            // Shutdown lineapp!
            if(tapiHandle != IntPtr.Zero)
            {
                return lineShutdown(tapiHandle);
            }
            
            return LineErrorReturn.OK;
        }
        #endregion

        #region Callback Function         

        /// <summary>
        /// Call Back function that receives notice from all lines of events
        /// </summary>
        /// <param name="dwDevice"></param>
        /// <param name="dwMessage"></param>
        /// <param name="dwInstance"></param>
        /// <param name="dwParam1"></param>
        /// <param name="dwParam2"></param>
        /// <param name="dwParam3"></param>
        public void MainLineCallBack(uint dwDevice, uint dwMessage, uint dwInstance, uint dwParam1, uint dwParam2, uint dwParam3)
        {
            TapiEvent invoker;

            // The cast assumes that TAPI message numbers follow the declaration order of
            // TapiEvent, with LINE_ADDRESSSTATE as 0 and LINE_CALLSTATE as 2.
            invoker = (TapiEvent)(int)dwMessage;

            // Messages other than LINE_CALLSTATE and LINE_REPLY are ignored.
            switch(invoker)
            {
                // Call state is used.
                case TapiEvent.LINE_CALLSTATE:
                    
                    LineCallState state;
                    IntPtr callHandle;
                    TapiCall tapiCall;

                    // dwParam1 is the new call state, and dwParam2 carries the detail for that
                    // state.
                    state = (LineCallState)dwParam1;
                    // For LINE_CALLSTATE, TAPI passes the call handle in dwDevice. A new TapiCall
                    // wrapper is built for every event, so handlers see a different instance each
                    // time.
                    callHandle = new IntPtr(dwDevice);
                    tapiCall = new TapiCall(this, callHandle);

                    OnCallStateEvent(new CallStateEventArgs(callHandle, tapiCall, state, dwParam2));

                    break;

                // A conventional TAPI message
                case TapiEvent.LINE_REPLY:

                        // dwParam1 is the request ID returned by lineMakeCall, and dwParam2 is the
                        // result, where 0 means success.
                        OnLineReply(new LineReplyEventArgs(dwParam1, dwParam2));
                    
                    break;
            }
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Call when a call state event is generated
        /// </summary>
        /// <param name="e">arguments to pass thru</param>
        public virtual void OnCallStateEvent(CallStateEventArgs e)
        {
            // The property is read twice, so a handler cleared between the test and the call would
            // throw. Handlers run on the thread that delivers the TAPI callback.
            if(CallStateEvent != null)
            {                
                CallStateEvent(this, e);
            }
        }  

        /// <summary>
        /// Call upon main reply from a lines operation/ usually will
        /// inform user of an error
        /// </summary>
        /// <param name="e"></param>
        public virtual void OnLineReply(LineReplyEventArgs e)
        {
            if(LineReplyEvent != null)
            {                
                LineReplyEvent(this, e);
            }
        }
        #endregion

        #region Error Handling

        /// <summary>
        /// Displays any error messages associated with Line handle
        /// </summary>
        /// <param name="errorCode">TAPI error code returned from a TAPI API call</param>
        public static void LineErrorDisplay(uint errorCode)
        {
            string tapiError = string.Empty;

			ResourceManagement.XMLResourceManager rm;
            rm = ResourceManagement.XMLResourceManager.Default;
            // The title is fetched even when no message box is shown.
            string Title = rm.GetMLString("IDS_MODEM_TAPI_ERROR");

            LineErrorReturn line = (LineErrorReturn) errorCode;

            switch(line)
            {
                case LineErrorReturn.OK:
                    break;
                case LineErrorReturn.INVALAPPHANDLE:
					tapiError = rm.GetMLString("IDS_MODEMERROR_INVALID_APP_HANDLE");
                    break;
                case LineErrorReturn.BADDEVICEID:
					tapiError = rm.GetMLString("IDS_MODEMERROR_BAD_DEVICE_ID");
                    break;
                case LineErrorReturn.INCOMPATIBLEAPIVERSION:
					tapiError = rm.GetMLString("IDS_MODEMERROR_INCOMPATIBLE_API_VERSION");
                    break;
                case LineErrorReturn.ADDRESSBLOCKED:
					tapiError = rm.GetMLString("IDS_MODEMERROR_ADDRESS_BLOCKED");
                    break;
                case LineErrorReturn.BEARERMODEUNAVAIL:
					tapiError = rm.GetMLString("IDS_MODEMERROR_BEARER_MODE_UNAVAILABLE");
                    break;
                case LineErrorReturn.CALLUNAVAIL:
					tapiError = rm.GetMLString("IDS_MODEMERROR_CALL_UNAVAILABLE");
                    break;
                case LineErrorReturn.INUSE:
					tapiError = rm.GetMLString("IDS_MODEMERROR_IN_USE");
                    break;
                case LineErrorReturn.INVALADDRESS:
					tapiError = rm.GetMLString("IDS_MODEMERROR_INVALID_ADDRESS");
                    break;
                case LineErrorReturn.INVALADDRESSID:
					tapiError = rm.GetMLString("IDS_MODEMERROR_INVALID_ADDRESS_ID");
                    break;

                case LineErrorReturn.INVALCALLPARAMS:
					tapiError = rm.GetMLString("IDS_MODEMERROR_INVALID_CALL_PARAMS");
                    break;

                case LineErrorReturn.INCOMPATIBLEEXTVERSION:
					tapiError = rm.GetMLString("IDS_MODEMERROR_INCOMPATIBLE_EXT_VERSION");
                    break;
                case LineErrorReturn.INVALPRIVSELECT:
					tapiError = rm.GetMLString("IDS_MODEMERROR_INVALID_PRIVILEDGE_SELECT");
                    break;
                case LineErrorReturn.INVALMEDIAMODE:
					tapiError = rm.GetMLString("IDS_MODEMERROR_INVALID_MEDIA_MODE");
                    break;
                case LineErrorReturn.INVALPOINTER:
					tapiError = rm.GetMLString("IDS_MODEMERROR_INVALID_POINTER");
                    break;
                case LineErrorReturn.INVALLINEHANDLE:
					tapiError = rm.GetMLString("IDS_MODEMERROR_INVALID_LINE_HANDLE");
                    break;
                case LineErrorReturn.INVALCALLHANDLE:
					tapiError = rm.GetMLString("IDS_MODEMERROR_INVALID_CALL_HANDLE");
                    break;
                case LineErrorReturn.INVALCALLSELECT:
					tapiError = rm.GetMLString("IDS_MODEMERROR_INVALID_CALL_SELECT");
                    break;
                case LineErrorReturn.INVALPARAM:
					tapiError = rm.GetMLString("IDS_MODEMERROR_INVALID_PARAM");
                    break;
                case LineErrorReturn.LINEMAPPERFAILED:
					tapiError = rm.GetMLString("IDS_MODEMERROR_LINE_MAPPER_FAILED");
                    break;
                case LineErrorReturn.NODEVICE:
					tapiError = rm.GetMLString("IDS_MODEMERROR_NO_DEVICE");
                    break;
                case LineErrorReturn.NODRIVER:
					tapiError = rm.GetMLString("IDS_MODEMERROR_NO_DRIVER");
                    break;
                case LineErrorReturn.NOMEM:
					tapiError = rm.GetMLString("IDS_MODEMERROR_NO_MEMORY");
                    break;
                case LineErrorReturn.NOREQUEST:
					tapiError = rm.GetMLString("IDS_MODEMERROR_NO_REQUEST");
                    break;
                case LineErrorReturn.OPERATIONFAILED:
					tapiError = rm.GetMLString("IDS_MODEMERROR_OPERATION_FAILED");
                    break;
                case LineErrorReturn.OPERATIONUNAVAIL:
					tapiError = rm.GetMLString("IDS_MODEMERROR_OPERATION_UNAVAILABLE");
                    break;
                case LineErrorReturn.RESOURCEUNAVAIL:
					tapiError = rm.GetMLString("IDS_MODEMERROR_RESOURCE_UNAVAILABLE");
                    break;
                case LineErrorReturn.TARGETNOTFOUND:
					tapiError = rm.GetMLString("IDS_MODEMERROR_TARGET_NOT_FOUND");
                    break;
                case LineErrorReturn.INIFILECORRUPT:
					tapiError = rm.GetMLString("IDS_MODEMERROR_INI_FILE_CORRUPT");
                    break;
                // Codes without a mapped string produce an empty message, and no box is shown for
                // them.
                default:
                    // Ignore all other errors, leave message empty.
                    
                    break;
            }

            if(!string.IsNullOrEmpty(tapiError))
            {                
                System.Windows.Forms.MessageBox.Show(tapiError, Title, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }   
        #endregion

        #region Helper functions

        /// <summary>
        /// Get the decoding object for a string type
        /// </summary>
        /// <param name="format">string format enum</param>
        /// <returns>decoder object corresponding to the format value</returns>        
        public static System.Text.Decoder GetDecoder(StringFormat format)
        {
            System.Text.Decoder decoderType = null;

            switch(format)
            {
                case StringFormat.ASCII:
                    decoderType = new ASCIIEncoding().GetDecoder();
                    break;
                case StringFormat.DBCS:
                    // DBCS text is decoded with the system ANSI code page.
                    decoderType = Encoding.Default.GetDecoder();                        
                    break;
                case StringFormat.UNICODE:
                    decoderType = new UnicodeEncoding().GetDecoder();                        
                    break;
                // No decoder exists for BINARY, so callers get null back.
                case StringFormat.BINARY:
                    break;
            }

            return decoderType;
        }

        /// <summary>
        /// Convert a byte array to a string
        /// </summary>
        /// <param name="array">byte array containing the data</param>
        /// <param name="offset">the offset in the array where the data starts</param>
        /// <param name="length">the length of the data to take from the array</param>
        /// <param name="decoderType">the decoder to use to get the string</param>
        /// <returns></returns>
        public static string StringFromByteArray(byte[] array, int offset, int length , System.Text.Decoder decoderType)
        {
            // Zero length, an empty array or a null decoder yields null rather than an empty
            // string. Callers must be ready for a null result.
            if(length == 0 || array.Length == 0)
                return null;
            
            if(decoderType == null)
                return null;
            
            StringBuilder receiver = new StringBuilder(length);

            int charLength = decoderType.GetCharCount(array, offset, length);

            char[] chars = new char[charLength];
            
            // first convert the array into chars
            decoderType.GetChars(array, offset, length, chars, 0);

            // walk the array too look for nonprinting
            for(int i = 0; i < charLength ; ++i)
            {
                char myChar = chars[i];
                
                // all this can do test and conversion
                if(Char.GetUnicodeCategory(myChar) != System.Globalization.UnicodeCategory.Control)
                    receiver.Append(myChar.ToString());
                else
                {
					return receiver.ToString();
                }
            }                
            return receiver.ToString();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// CallBack
        /// </summary>
        public LineCallBack CallBack
        {
            get { return tapiCallBack; }            
        }

        /// <summary>
        /// A handle on the Tapi object itself, used for some calls
        /// </summary>
        public IntPtr Handle
        {
            get { return tapiHandle;}
        }

        /// <summary>
        /// TapiLine container, contains all open lines avail
        /// </summary>
        public TapiLine[] Lines
        {
            get { return tapiLines; }
        }
							   
        /// <summary>
        /// Gets or sets event handler for receiving notification from Callback function
        /// </summary>
        public CallStateEventHandler CallStateEvent
        {
            set { callStateEvent = value;}
            get { return callStateEvent; }
        }
							  
        /// <summary>
        /// Gets or sets event handler for receiving notification from Callback function
        /// </summary>
        public LineReplyEventHandler LineReplyEvent
        {
            set { lineReplyEvent = value; }
            get { return lineReplyEvent; }
        }
        #endregion


		#region Structures
        
        /// <summary>
        /// LINE_CALL_PARAMS structure
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class LineCallParameters
        {
            public uint dwTotalSize;
            public uint dwBearerMode;
            public uint dwMinRate;
            public uint dwMaxRate;
            public uint dwMediaMode;
            public uint dwCallParamFlags;
            public uint dwAddressMode;
            public uint dwAddressID;

            /// <summary>
            /// Nested by value so that the field order matches the native layout. The offsets of
            /// every field below depend on it.
            /// </summary>
            public LineDialParameters DialParams;

            public uint dwOrigAddressSize;
            public uint dwOrigAddressOffset;
            public uint dwDisplayableAddressSize;
            public uint dwDisplayableAddressOffset;
            public uint dwCalledPartySize;
            public uint dwCalledPartyOffset;
            public uint dwCommentSize;
            public uint dwCommentOffset;
            public uint dwUserUserInfoSize;
            public uint dwUserUserInfoOffset;
            public uint dwHighLevelCompSize;
            public uint dwHighLevelCompOffset;
            public uint dwLowLevelCompSize;
            public uint dwLowLevelCompOffset;
            public uint dwDevSpecificSize;
            public uint dwDevSpecificOffset;
            public uint dwPredictiveAutoTransferStates;
            public uint dwTargetAddressSize;
            public uint dwTargetAddressOffset;
            public uint dwSendingFlowspecSize;
            public uint dwSendingFlowspecOffset;
            public uint dwReceivingFlowspecSize;
            public uint dwReceivingFlowspecOffset;
            public uint dwDeviceClassSize;
            public uint dwDeviceClassOffset;
            public uint dwDeviceConfigSize;
            public uint dwDeviceConfigOffset;
            public uint dwCallDataSize;
            public uint dwCallDataOffset;
            public uint dwNoAnswerTimeout;
            public uint dwCallingPartyIDSize;
            public uint dwCallingPartyIDOffset;
        }

        /// <summary>
        /// LINE_DEV_CAPS structure
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class LineDeviceCapabilities
        {
            public uint dwtotalsize;
            public uint dwneededsize;
            public uint dwusedsize;
            public uint dwproviderinfosize;
            public uint dwproviderinfooffset;
            public uint dwswitchinfosize;
            public uint dwswitchinfooffset;
            public uint dwpermanentlineid;
            public uint dwlinenamesize;
            public uint dwlinenameoffset;
            public uint dwstringformat;
            public uint dwaddressmodes;
            public uint dwnumaddresses;
            public uint dwbearermodes;
            public uint dwmaxrate;
            public uint dwmediamodes;
            public uint dwgeneratetonemodes;
            public uint dwgeneratetonemaxnumfreq;
            public uint dwgeneratedigitmodes;
            public uint dwmonitortonemaxnumfreq;
            public uint dwmonitortonemaxnumentries;
            public uint dwmonitordigitmodes;
            public uint dwgatherdigitsmintimeout;
            public uint dwgatherdigitsmaxtimeout;
            public uint dwmedctldigitmaxlistsize;
            public uint dwmedctlmediamaxlistsize;
            public uint dwmedctltonemaxlistsize;
            public uint dwmedctlcallstatemaxlistsize;
            public uint dwdevcapflags;
            public uint dwmaxnumactivecalls;
            public uint dwanswermode;
            public uint dwringmodes;
            public uint dwlinestates;
            public uint dwuuiacceptsize;
            public uint dwuuianswersize;
            public uint dwuuimakecallsize;
            public uint dwuuidropsize;
            public uint dwuuisenduseruserinfosize;
            public uint dwuuicallinfosize;
            public LineDialParameters mindialparams;
            public LineDialParameters maxdialparams;
            public LineDialParameters defaultdialparams;
            public uint dwnumterminals;
            public uint dwterminalcapssize;
            public uint dwterminalcapsoffset;
            public uint dwterminaltextentrysize;
            public uint dwterminaltextsize;
            public uint dwterminaltextoffset;
            public uint dwdevspecificsize;
            public uint dwdevspecificoffset;
            public uint dwlinefeatures;
            public uint dwsettabledevstatus;
            public uint dwdeviceclassessize;
            public uint dwdeviceclassesoffset;
        }

        /// <summary>
        /// LINE_TRANSLATE_OUTPUT operation for sizing and formatting
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class LineTranslateOutput
        {
            public uint dwTotalSize;
            public uint dwNeededSize;
            public uint dwUsedSize;
            public uint dwDialableStringSize;
            public uint dwDialableStringOffset;
            public uint dwDisplayableStringSize;
            public uint dwDisplayableStringOffset;
            public uint dwCurrentCountry;
            public uint dwDestCountry;
            /// <summary>
            /// Must stay the last field; TAPI writes the variable-length strings after it, and the
            /// offsets above are counted from the start of this structure.
            /// </summary>
            public LineTranslateResult dwTranslateResults;
        }

        /// <summary>
        /// Variably sized string made into struct
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class VariablySizedString
        {
            public uint dwTotalSize;
            public uint dwNeededSize;
            public uint dwUsedSize;
            public uint dwStringFormat;
            public uint dwStringSize;
            /// <summary>
            /// The string data lies at dwStringOffset, counted from the start of the structure, not
            /// from the end of this field.
            /// </summary>
            public uint dwStringOffset;

        }

        /// <summary>
        /// LINE_DIAL_PARAMS structure
        /// </summary>
        public struct LineDialParameters
        {
            public uint dwDialPause;
            public uint dwDialSpeed;
            public uint dwDigitDuration;
            public uint dwWaitForDialtone;
        }
        #endregion

		#region Event args
        
        /// <summary>
        /// CallStateEventArgs for connecting to the Callback handler for the TapiCall class
        /// calls specialize for the TapiCall calling our event.
        /// </summary>
        public class CallStateEventArgs : EventArgs
        {
            private IntPtr callHandle;
            private TapiCall tapiCall;
            private LineCallState callState;
            private uint callStateDetail;


            public CallStateEventArgs(IntPtr callHandle, TapiCall tapiCall,
                LineCallState callState, uint callStateDetail)
            {
                this.callHandle = callHandle;
                this.tapiCall = tapiCall;
                this.callState = callState;
                this.callStateDetail = callStateDetail;
            }

            public IntPtr CallHandle
            {
                get {return callHandle ;}
            }

            public TapiCall Call
            {
                get {return tapiCall ;}
            }

            public LineCallState CallState
            {
                get {return callState ;}
            }

            public uint CallStateDetail
            {
                get {return callStateDetail ;}
            }
        }

        /// <summary>
        /// LineReplyEventArgs for connecting to the Callback handler for the TAPI class
        /// calls specialize for the TapiCall calling our event.
        /// </summary>
        public class LineReplyEventArgs : EventArgs
        {
            private uint requestID;
            private uint status;

            public LineReplyEventArgs(uint request, uint status)
            {
                requestID = request;
                this.status = status;
            }

            public uint RequestID
            {
                get {return requestID ;}
            }

            public uint Status
            {
                get {return status ;}
            }                       
        }
        #endregion

        #region Enums

        /// <summary>
        /// LINE_ADDRESS_MODE
        /// </summary>
        public enum LineAddressMode : uint
        {
            ADDRESSID       =    0x00000001,
            DIALABLEADDR    =    0x00000002
        }

        /// <summary>
        /// The Flags attribute stands before the XML summary, so the summary is not attached to
        /// this enum.
        /// </summary>
        [Flags]
        /// <summary>
        /// LINEADDRESSSTATE (different from the TapiAddressState member, only windows cares)
        /// </summary>
        public enum LineAddressState : uint
        {
            OTHER        =   0x00000001,
            DEVSPECIFIC  =   0x00000002,
            INUSEZERO    =   0x00000004,
            INUSEONE     =   0x00000008,
            INUSEMANY    =   0x00000010,
            NUMCALLS     =   0x00000020,
            FORWARD      =   0x00000040,
            TERMINALS    =   0x00000080,
            CAPSCHANGE   =   0x00000100
        }

        /// <summary>
        /// LINE_BEARER_MODE
        /// </summary>
        [Flags]
        public enum LineBearerMode : uint
        {
            VOICE           =   0x00000001,
            SPEECH          =   0x00000002,
            MULTIUSE        =   0x00000004,
            DATA            =   0x00000008,
            ALTSPEECHDATA   =   0x00000010,
            NONCALLSIGNALING=   0x00000020,
            PASSTHROUGH	    =   0x00000040,
            RESTRICTEDDATA  =	0x00000080
        }

        /// <summary>
        /// LINE_CALL_PARAMS_FLAGS
        /// </summary>
        [Flags]
        public enum LineCallParameterFlags : uint
        {
            SECURE              = 0x00000001, 
            IDLE                = 0x00000002, 
            BLOCKID             = 0x00000004, 
            ORIGOFFHOOK         = 0x00000008, 
            DESTOFFHOOK         = 0x00000010, 
            NOHOLDCONFERENCE    = 0x00000020, 
            PREDICTIVEDIAL      = 0x00000040, 
            ONESTEPTRANSFER     = 0x00000080 
        }

        /// <summary>
        /// LINE_CALL_PRIVILEGE
        /// </summary>
        [Flags]
        public enum LineCallPrivilege : uint
        {
            NONE    =   0x00000001,
            MONITOR =   0x00000002,
            OWNER   =   0x00000004
        }

        /// <summary>
        /// SELECT LINE_CALL
        /// </summary>
        [Flags]
        public enum LineCallSelect : uint
        {
            Line    = 0x00000001,
            Address = 0x00000002,
            Call    = 0x00000004,
            DeviceID= 0x00000008
        }

        /// <summary>
        /// This enum defines all possible return codes from a TAPI call.
        /// Error codes start at 0x80000001.
        /// </summary>
        public enum LineErrorReturn : uint    
        {
            /// <summary>
            /// OK!!!
            /// </summary>
            OK                      =    0,
    
            /// &quot;Resource already allocated&quot;
            ALLOCATED               =    0x80000001,    
            
            /// &quot;Device does not exist&quot;
            BADDEVICEID,    
            
            /// &quot;Bearer mode unavailable&quot;
            BEARERMODEUNAVAIL,
            
            /// &quot;Call unavailable&quot;
            CALLUNAVAIL             =    0x80000005,
            
            /// &quot;Too many completions requests issued&quot;
            COMPLETIONOVERRUN,
            
            /// &quot;Cannot complete conference&quot;
            CONFERENCEFULL,
            
            /// &quot;Insufficient funds for call&quot;
            DIALBILLING,
            
            /// &quot;No dialtone on line&quot;
            DIALDIALTONE,
            
            /// &quot;Invalid dial prompt&quot;
            DIALPROMPT,
            
            /// &quot;Call was silent within dialing timeout&quot;
            DIALQUIET,
            
            /// &quot;Desired version below API's minimum or above its maximum&quot;
            INCOMPATIBLEAPIVERSION,        
            
            /// &quot;TSPI / - Tapi does not support service provider's needed extension version&quot;
            INCOMPATIBLEEXTVERSION,
            
            /// &quot;TAPI machine id or bitmap specification in the Tapi.ini is corrupt&quot;
            INIFILECORRUPT,
            
            /// &quot;Busy trunk or already an owner; to grant access must wait until call released&quot;
            INUSE,
            
            /// &quot;Invalid address&quot;
            INVALADDRESS,
            
            /// &quot;Invalid address ID&quot;
            INVALADDRESSID,
            
            /// &quot;Invalid address mode&quot;
            INVALADDRESSMODE,
            
            /// &quot;Invalid address state&quot;
            INVALADDRESSSTATE,
            
            /// &quot;Invalid application handle&quot;
            INVALAPPHANDLE,
            
            /// &quot;Invalid friendly-name (NULL pointer)&quot;
            INVALAPPNAME,
            
            /// &quot;Invalid bearer mode&quot;
            INVALBEARERMODE,
            
            /// &quot;Invalid call completion mode&quot;
            INVALCALLCOMPLMODE,
            
            /// &quot;Invalid handle for the call&quot;
            INVALCALLHANDLE,
            
            /// &quot;Invalid call parameter&quot;
            INVALCALLPARAMS,
            
            /// &quot;Invalid call privileges&quot;
            INVALCALLPRIVILEGE,

            /// &quot;Invalid group select move&quot;
            INVALCALLSELECT,
            
            /// &quot;Invalid call state&quot;
            INVALCALLSTATE,
            
            /// &quot;Invalid callstate list (NULL,3, or empty-list, etc)&quot;
            INVALCALLSTATELIST,
            
            /// &quot;Invalid card selection&quot;
            INVALCARD,
            
            /// &quot;Invalid call completion ID&quot;
            INVALCOMPLETIONID,
            
            /// &quot;Specified conference call handle invalid&quot;
            INVALCONFCALLHANDLE,
            
            /// &quot;Specified consultant call handle invalid&quot;
            INVALCONSULTCALLHANDLE,
            
            /// &quot;Invalid country code specified&quot;
            INVALCOUNTRYCODE,
            
            /// &quot;Invalid device class&quot;
            INVALDEVICECLASS,
            
            /// &quot;Invalid device handle for 'wave' device&quot;
            INVALDEVICEHANDLE,
            
            /// &quot;Invalid dial parameters&quot;
            INVALDIALPARAMS,
            
            /// &quot;Invalid digit list (NULL)&quot;
            INVALDIGITLIST,
            
            /// &quot;Invalid digit mode&quot;
            INVALDIGITMODE,
            
            /// &quot;Invalid digits (i.e, with 'w' not at start of string)&quot;
            INVALDIGITS,
            
            /// &quot;Invalid extension version&quot;
            INVALEXTVERSION,
            
            /// &quot;Invalid group ID&quot;
            INVALGROUPID,
            
            /// &quot;Invalid line handle&quot;
            INVALLINEHANDLE,
            
            /// &quot;Invalid line state&quot;
            INVALLINESTATE,
            
            /// &quot;Invalid location&quot;
            INVALLOCATION,
            
            /// &quot;Invalid media list (NULL, empty, etc )&quot;
            INVALMEDIALIST,
            
            /// &quot;Invalid media mode&quot;
            INVALMEDIAMODE,
            
            /// &quot;Invalid message ID&quot;
            INVALMESSAGEID,
            
            /// &quot;Invalid parameter&quot;
            INVALPARAM              =    0x80000032,
            
            /// &quot;Invalid park ID&quot;
            INVALPARKID,
            
            /// &quot;Invalid park call selection&quot;
            INVALPARKMODE,
            
            /// &quot;Invalid pointer hLineApp/ invalid memory-region that can't be read&quot;
            INVALPOINTER,
            
            /// &quot;Invalid privilege selection&quot;
            INVALPRIVSELECT,
            
            /// &quot;Invalid message/ monitor rate&quot;
            INVALRATE,
            
            /// &quot;Out of range/ invalid mode&quot;
            INVALREQUESTMODE,
            
            /// &quot;Invalid terminal handle(s) to set/ get for mode/ selection&quot;
            INVALTERMINALID,
            
            /// &quot;Invalid terminal mode&quot;
            INVALTERMINALMODE,
            
            /// &quot;Invalid time-out value&quot;
            INVALTIMEOUT,
            
            /// &quot;Invalid tone&quot;
            INVALTONE,
            
            /// &quot;Invalid monitor tone(empty list, or  out of range frequency)&quot;
            INVALTONELIST,
            
            /// &quot;Invalid tone mode&quot;
            INVALTONEMODE,
            
            /// &quot;Invalid transfer mode&quot;
            INVALTRANSFERMODE,
            
            /// &quot;Couldn't open to satisfy request&quot;
            LINEMAPPERFAILED,
            
            /// &quot;Not a conference call handle&quot;
            NOCONFERENCE,
            
            /// &quot;No device&quot;
            NODEVICE,
            
            /// &quot;Device driver does not exist / Couldn't init device driver-resource conflict)&quot;
            NODRIVER,
            
            /// &quot;Unsatisfied memory req, service provider needs DLL in global memory&quot;
            NOMEM,
            
            /// &quot;Async request queue is full&quot;
            NOREQUEST,
            
            /// &quot;Cannot override an existing owner&quot;
            NOTOWNER,
            
            /// &quot;TSPI service provider is not registered with Tapi&quot;
            NOTREGISTERED,
            
            /// &quot;Undefined error occurred&quot;
            OPERATIONFAILED,
            
            /// &quot;Function not supported, is unavailable, is currently blocked/ can't be done in current line state (parked), occurs in progress, etc&quot;
            OPERATIONUNAVAIL,
            
            /// &quot;Invalid data rate&quot;
            RATEUNAVAIL,
            
            /// &quot;No dialonhook resource available (no dialtone)&quot;
            RESOURCEUNAVAIL,
            
            /// &quot;Request overrun&quot;
            REQUESTOVERRUN,           
            
            /// &quot;Returned data incomplete&quot;
            STRUCTURETOOSMALL,
            
            /// &quot;Target not available (parked-orbit doesn't respond, specified call not active, invalid group ID)&quot;
            TARGETNOTFOUND,
            
            /// &quot;Call being transferred cannot be target of transfer&quot;
            TARGETSELF,
            
            /// &quot;App called func without Tapi initialization&quot;
            UNINITIALIZED,
            
            /// &quot;Passed in user-user info exceeds available buffer size&quot;
            USERUSERINFOTOOBIG,
            
            /// &quot;Reinit::&quot;
            REINIT,
            
            /// Address is blocked
            ADDRESSBLOCKED,
            
            /// Charge rejected
            BILLINGREJECTED,
            
            /// failed from a lack of feature support
            INVALFEATURE,
            
            /// Disallows a 2nd instance of an application from registering
            NOMULTIPLEINSTANCE,
            
            /// Failure due to invalid agent ID
            INVALAGENTID,
            
            /// The TSP cannot assign the requested agent to a default agent group
            INVALAGENTGROUP,
            
            /// The request failed because of an invalid password
            INVALPASSWORD,
            
            /// The request failed because of an invalid agent state
            INVALAGENTSTATE,
            
            /// The request failed because of an invalid agent activity
            INVALAGENTACTIVITY,
            
            /// Voice detected while dialing
            DIALVOICEDETECT
        }

        /// <summary>
        /// LINE_EXTENSION_ID structure
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct LineExtensionID
        {
            public uint dwExtensionID0;
            public uint dwExtensionID1;
            public uint dwExtensionID2;
            public uint dwExtensionID3;
        }

        /// <summary>
        /// LINE_INITIALIZEEX_OPTION
        /// </summary>
        public enum LineInitializeExOptions : uint
        {
            USEHIDDENWINDOW = 0x00000001,
            USEEVENT        = 0x00000002,
            /// <summary>
            /// The values are plain choices rather than bit flags, so exactly one is passed to
            /// lineInitializeEx.
            /// </summary>
            USECOMPLETIONPORT = 0x00000003 
        }
        
        /// <summary>
        /// Options struct for lineInitializeEx
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct LineInitializeExParameters
        {
            public uint dwTotalSize;
            public uint dwNeededSize;
            public uint dwUsedSize;
            public uint dwOptions;
            public IntPtr hEvent;
            /// <summary>
            /// The marshalled size of this structure is what goes into dwTotalSize. Changing its
            /// fields changes the size TAPI sees.
            /// </summary>
            public uint dwCompletionKey;
        }

        /// <summary>
        /// LINE_MEDIA_MODE
        /// </summary>
        [Flags]
        public enum LineMediaMode : uint
        {
            UNKNOWN =	0x00000002,
            INTERACTIVEVOICE=	0x00000004,
            AUTOMATEDVOICE =	0x00000008,
            DATAMODEM=	0x00000010,
            G3FAX=	0x00000020,
            TDD=	0x00000040,
            G4FAX=	0x00000080,
            DIGITALDATA=	0x00000100,
            TELETEX=	0x00000200,
            VIDEOTEX=	0x00000400,
            TELEX=	0x00000800,
            MIXED=	0x00001000,
            ADSI	=0x00002000,
            VOICEVIEW	=0x00004000,
            VIDEO=	0x00008000
        }    
                
        /// <summary>
        /// LINE_TRANSLATERESULT
        /// </summary>
        [Flags]
        public enum LineTranslateResult : uint
        {
            CANONICAL       =  0x0000001,
            INTERNATIONAL   =  0x0000002,
            LONGDISTANCE    =  0x0000004,
            LOCAL           =  0x0000008,
            INTOLLLIST      =  0x0000010,
            NOTINTOLLLIST   =  0x0000020,
            DIALBILLING     =  0x0000040,
            DIALQUIET       =  0x0000080,
            DIALDIALTONE    =  0x0000100,
            DIALPROMPT      =  0x0000200,
            VOICEDETECT     =  0x0000400,
            NOTRANSLATION   =  0x0000800
        }
        
        /// <summary>
        /// LINE STATE
        /// </summary>
        [Flags]
        public enum LineDeviceState : uint
        {                
            OTHER =      0x00000001,
            RINGING  =   0x00000002,
            CONNECTED =  0x00000004,
            DISCONNECTED=    0x00000008,
            MSGWAITON =      0x00000010,
            MSGWAITOFF=      0x00000020,
            INSERVICE  =     0x00000040,
            OUTOFSERVICE=    0x00000080,
            MAINTENANCE=     0x00000100,
            OPEN        =    0x00000200,
            CLOSE       =    0x00000400,
            NUMCALLS    =    0x00000800,
            NUMCOMPLETIONS= 0x00001000,
            TERMINALS      =0x00002000,
            ROAMMODE       =0x00004000,
            BATTERY        =0x00008000,
            SIGNAL         =0x00010000,
            DEVSPECIFIC    =0x00020000,
            REINIT         =0x00040000,
            LOCK           =0x00080000,
            CAPSCHANGE     =0x00100000,
            CONFIGCHANGE   =0x00200000,
            TRANSLATECHANGE=0x00400000,
            COMPLCANCEL    =0x00800000,
            REMOVED        =0x01000000
        }

        /// <summary>
        /// LINE_CALL_STATE
        /// </summary>
        [Flags]
        public enum LineCallState : uint
        {
            IDLE           =0x00000001,
            OFFERING       =0x00000002,
            ACCEPTED       =0x00000004,
            DIALTONE       =0x00000008,
            DIALING        =0x00000010,
            RINGBACK       =0x00000020,
            BUSY           =0x00000040,
            SPECIALINFO    =0x00000080,
            CONNECTED      =0x00000100,
            PROCEEDING     =0x00000200,
            ONHOLD         =0x00000400,
            CONFERENCED    =0x00000800,
            ONHOLDPENDCONF =0x00001000,
            ONHOLDPENDTRANSFER=0x00002000,
            DISCONNECTED       =0x00004000,
            UNKNOWN            =0x00008000
        }

        /// <summary>
        /// Line Reply Event Handler delegate
        /// </summary>
        public delegate void LineReplyEventHandler(object sender, LineReplyEventArgs e);

        /// <summary>
        /// CallStateEvent Handler delegate. Declares a handler with Call State Info 
        /// </summary>
        public delegate void CallStateEventHandler(object sender, CallStateEventArgs e);

        /// <summary>
        /// The callback prototype.  
        /// </summary>
        public delegate void LineCallBack(uint dwDevice, uint dwMessage, uint dwInstance,
            uint dwParam1, uint dwParam2, uint dwParam3);

        /// <summary>
        /// Encodes the StringFormat values
        /// </summary>
        public enum StringFormat : uint
        {
            ASCII   =   0x00000001,
            DBCS    =   0x00000002,
            UNICODE =   0x00000003,
            BINARY  =   0x00000004
        }

        /// <summary>
        /// Types of messages that can be received by callback procedure
        /// </summary>
        public enum TapiEvent
        {
            LINE_ADDRESSSTATE,
            LINE_CALLINFO,
            LINE_CALLSTATE,
            LINE_CLOSE,
            LINE_DEVSPECIFIC,
            LINE_DEVSPECIFICFEATURE,
            LINE_GATHERDIGITS,
            LINE_GENERATE,
            LINE_LINEDEVSTATE,
            LINE_MONITORDIGITS,
            LINE_MONITORMEDIA,
            LINE_MONITORTONE,
            LINE_REPLY,
            LINE_REQUEST,
            PHONE_BUTTON,
            PHONE_CLOSE,
            PHONE_DEVSPECIFIC,
            PHONE_REPLY,
            PHONE_STATE,
            LINE_CREATE,
            PHONE_CREATE,
            LINE_AGENTSPECIFIC,
            LINE_AGENTSTATUS,
            LINE_APPNEWCALL,
            LINE_PROXYREQUEST,
            LINE_REMOVE,
            PHONE_REMOVE
        }
        #endregion
    }
}
