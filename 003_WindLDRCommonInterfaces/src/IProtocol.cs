using System.Collections.Generic;
using CommonInterfaces;
using WindLDR.CommonInterfaces.CommunicationManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using DevComponents.DotNetBar.Controls;

namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// Operand data transfer progress events.
    /// </summary>
    /// <param name="percent"> State of progress. </param>
    /// <param name="bytesTransfered"> Total number of bytes transferred. </param>
    public delegate void ProgressControl(int percent,int bytesTransfered);

    /// <summary>
    /// System program progress progress event 
    /// </summary>
    public delegate void ProgressBarMaxValue(int maxValue);

    /// <summary>
    /// Hands the protocol the network adapter to use (empty when none was chosen).
    /// </summary>
    public delegate string DelGetNetworkAdapterName();

    /// <summary>
    /// Lets the protocol have the selected IP address added to the adapter's reach.
    /// </summary>
    public delegate void DelCheckAndAddIPAddress(string iniNetworkAdapterName, string selectedIPAddress, bool showMessage);

    /// <summary>
    /// Lets the protocol prepare the device for monitoring; gives back the monitor port.
    /// </summary>
    public delegate bool DelPreparationForMonitorStart(string ipHostName, int maintenancePortNo, out int monitorPortNo);

    /// <summary>
    /// Contract for one controller connection: connecting, run and stop, program transfer,
    /// monitoring, clock, memory card and expansion module access. Methods report success as true
    /// or a status code, so callers must check the result rather than expect an exception.
    /// </summary>
    public interface IProtocol
    {
        /// <summary> 
        /// Initiates connection with Micro Smart PLC.
        /// </summary>
        /// <returns> True - If connection established 
        ///     False - If connection could not establish
        /// </returns>
        bool MakeConnectionWithPLC();

        /// <summary> 
        /// Initiates communication with Micro Smart PLC.
        /// </summary>
        /// <returns> True - If response is received from PLC 
        ///     False - If no response is received from PLC
        /// </returns>
        bool InitializeCommunication(bool showMessage);

        /// <summary> 
        /// Starts Micro Smart PLC
        /// </summary>
        /// <param name="timeOutMilliseconds"> timeout value in milliseconds for operation </param>
        /// <returns> 
        /// True - if operation completes successfully
        /// False - if operation fails
        /// </returns>
        bool StartPLC(long timeOutMilliseconds);

        /// <summary> 
        /// Stops Micro Smart PLC
        /// </summary>
        /// <param name="timeOutMilliseconds"> timeout value in milliseconds for operation </param>
        /// <returns> 
        /// True - if operation completes successfully
        /// False - if operation fails
        /// </returns>
        bool StopPLC(long timeOutMilliseconds);

        /// <summary>
        /// Download Ladder Diagram/System Program/Protection/All  from PC to Micro Smart PLC.
        /// </summary>
        /// <param name="downloadSettings">
        ///     IDownLoadSettings is an interface for defining the download settings.
        ///     All the parameters settings are passed using this interface.</param>
        /// <returns>
        ///     True  - If Ladder Diagram/System Program/Protection/All successfully downloaded.
        ///     False - If Ladder Diagram/System Program/Protection/All download has errors 
        ///             or was aborted.
        /// </returns>
        bool DownloadProgram(IDownLoadSettings downloadSettings);

        /// <summary>
        /// Download System Program from PC to Micro Smart PLC.
        /// </summary>
        /// <param name="plcType"> Specifies the type of plc</param>
        /// <param name="systemVersion"> Specifies the system version to be downloaded</param>
        /// <param name="systemProgramName"> Specifies the system file name  </param>
        /// <param name="pbEachPacketProgress"> Specifies the each packet progress bar control </param>
        /// <param name="pbPacketsProgres"> Specifies the packet progress bar control </param>
        /// <param name="baudrate"> Specifies the baudrate </param>
        /// <param name="forceDownload"> Specifies to force download or not </param>
        /// <param name="revision"> Specifies the system rivision </param>
        /// <returns>
        ///     True  - If system program successfully downloaded.
        ///     False - If system program download has errors 
        ///             or was aborted.
        /// </returns>
        bool DownloadSystemProgram(EnumPLCTypes plcType, int systemVersion, string systemProgramName, ProgressBarX pbEachPacketProgress, ProgressBarX pbPacketsProgres, uint baudrate, bool forceDownload, int revision);

        /// <summary> Initializes data linked communication.</summary>
        /// <remarks>This Function is used for getting the PLC type.</remarks>
        /// <returns>
        ///  True - Successfully gets the PLC Type.
        ///  False - Get PLC Type Error.
        /// </returns>
        bool InitializeDataLinkCommunication();
        
        /// <summary>
        /// Reports whether the connected controller has protection set; the flag selects whether
        /// the check is made against the system version.
        /// </summary>
        bool IsProtected(bool bSysVersion);
        /// <summary> Upload Ladder Diagram/System Program/Protection/All  From PLC To PC. </summary>
        /// <param name="uploadSettings">
        /// UploadSettings is an interface for defining the Upload files information 
        /// All the parameters settings are passed using this interface.</param>
        /// <returns>
        ///     True  - If Ladder Diagram/System Program/Protection/All successfully Uploaded.
        ///     False - If Ladder Diagram/System Program/Protection/All Upload has errors 
        ///             or was aborted.
        /// </returns>
        bool UploadProgram(IUploadSettings uploadSettings);

        /// <summary>
        /// Reads the ntimer/ncounter current values from PLC.
        /// </summary>
        /// <param name="a_monitorOperand"> Specifies n timer/counter control operand </param>
        /// <param name="a_iNoOfOperands"> Specifies n count of timer/counter control operand </param>
        /// <returns> 
        /// List of timer monitor values read from plc
        /// </returns>
        List<uint> ReadNTimerCounterValues(IMonitorOperand a_monitorOperand, int a_iNoOfOperands);

        /// <summary>
        /// Clears the specified data from PLC.
        /// </summary>
        /// <param name="type"> Specifies the type to be deleted</param>
        /// <returns>
        ///     True  - If operation successfully stetted.
        /// False - If operation failed.
        /// </returns>
        bool DataClear(char type);

        /// <summary>
        /// Clears all data from PLC
        /// </summary>
        bool ClearAllData();
        
        /// <summary>
        /// Clears all errors from PLC
        /// </summary>
        bool ClearError();

        /// <summary>
        /// Read scan times from PLC
        /// </summary>
        /// <param name="currentInt"> Specifies the current scan time int </param>
        /// <param name="currentDec">Specifies the current scan time dec </param>
        /// <param name="maximumInt">Specifies the maximum scan time int </param>
        /// <param name="maximumDec">Specifies the maximum scan time dec </param>
        bool ReadScanTime(ref uint currentInt, ref uint currentDec, ref uint maximumInt, ref uint maximumDec);

        /// <summary>
        /// Clear timer counter values
        /// </summary>
        bool ClearTimerCounter();

        /// <summary>
        /// Confirm locally set time
        /// </summary>
        bool ConfirmTimerCounterPresetValues();

        /// <summary>
        /// Writes a protect code to the controller; protectType selects the kind of protection and
        /// protectCode carries the code as 16-bit words.
        /// </summary>
        bool WriteUserProgramProtectCode(byte protectType, List<ushort> protectCode);
        
        /// <summary>
        /// Removes user program protection; the same code words that were written must be passed
        /// back for the release to be accepted.
        /// </summary>
        bool ReleaseUserProgramProtect(List<ushort> protectCode);

        /// <summary>
        /// Show Progress control event
        /// </summary>
        event ProgressControl ProgressControlEvent;
        
        /// <summary>
        /// Show System Download progress control event
        /// </summary>
        event ProgressControl ProgressSystemDownloadControlEvent;

        /// <summary>
        /// Show proress bar control event.
        /// </summary>
        event ProgressBarMaxValue ProgressBarMaxValueEvent;

        /// <summary>
        /// Show system program downdload progress control event.
        /// </summary>
        event ProgressBarMaxValue ProgressSystemDownloadMaxValueEvent;

        /// <summary>
        /// Suspends or resumes forced I/O; the int result is a status code, not a count.
        /// </summary>
        int SuspendForce(bool suspend);

        /// <summary>
        /// Read force status.
        /// </summary>
        /// <param name="status"> Specified the status reference variable </param>
        int ReadForceStatus(ref char status);
        
        /// <summary>
        /// Partially program download.
        /// </summary>
        /// <param name="mode"> Specifies the loading mode </param>
        /// <param name="startOffset">Specifies the start offest </param>
        /// <param name="loadingSize">Specifies the loading size </param>
        /// <param name="originalOffset">Specifies the original offset </param>
        /// <param name="newOffset">Specifies the new offset </param>
        /// <param name="movingSize">Specifies the moving size </param>
        /// <param name="dataInfo">Specifies the data info </param>
        /// <param name="data">Specifies the data to be downloade </param>
        /// <returns> 
        /// True - if downloaded successfully.
        /// False - if failed 
        /// </returns>
        bool PartialProgramDownload(PartialDownloadLoadingMode mode, int startOffset, int loadingSize, int originalOffset, int newOffset,
     int movingSize, int dataInfo, byte[] data);

        /// <summary>
        /// Cancel test program
        /// </summary>
        /// <returns> True - if cancelled successfully else False </returns>
        bool CancelTestProgram();

        /// <summary>
        /// Is memory cartage type inserted
        /// </summary>
        /// <remarks> only applicable for FT1A </remarks>
        bool IsMemoryCartridgeInserted();
        
        /// <summary>
        /// Write operand data to plc
        /// </summary>
        /// <param name="operandDataBackup">Specifies backup operand data</param>
        /// <returns>True - if successfully else flase</returns>
        bool WriteOperandDataToPLC(IOperandDataBackup operandDataBackup);

        /// <summary>
        /// Read operand data from plc
        /// </summary>
        /// <param name="operandDataBackup">Specifies backup operand data</param>
        /// <returns>True - if successfully else flase</returns>
        bool ReadOperandDataFromPLC(IOperandDataBackup operandDataBackup);

        /// <summary>
        /// Get the plc type
        /// </summary>
        /// <returns> plc type value </returns>
        EnumPLCTypes GetPlcType();

        /// <summary>
        /// Writes N bytes to please of expansion module
        /// </summary>
        /// <param name="slot"> Address of the slot</param>
        /// <param name="address">Offset address of the byte to be written</param>
        /// <param name="quantity"> Specifies the number of bytes to be written</param>
        /// <param name="values"> Bytes to be written to module</param>
        /// <returns> True - successfully written data else false</returns>
        bool WriteNBytesToExpansionModule(int slot, int address, int quantity, short[] values);

        /// <summary>
        /// Reads N bytes from expansion module
        /// </summary>
        /// <param name="slot"> Address of the slot</param>
        /// <param name="address">Address of the byte to be read</param>
        /// <param name="quantity"> Specifies the number of bytes to be read</param>
        /// <param name="values">Reads the data from the module</param>
        /// <returns>True - successfulyl writeen data back to pc</returns>
        bool ReadNBytesFromExpansionModule(int slot, int address, int quantity, ref short[] values);

    /// <summary>
    /// Fills moduleIDs with the identifier reported for each attached expansion module; the array
    /// is passed by ref so an implementation may replace it.
    /// </summary>
    bool ReadModuleTypeOfExpansionModule(ref MicroSmartExpansionModuleID[] moduleIDs);

        /// <summary>
        /// n words write to the memory address
        /// </summary>
        /// <param name="monitorOperand">memory address</param>
        /// <param name="lstData"> Input data that to be written </param>
        /// <returns> difference of n words </returns>
        int WriteNWordOperand(IMonitorOperand monitorOperand, List<ushort> lstData);

        /// <summary>
        /// This function changes touch mode of ft1A plc.
        /// </summary>
        /// <param name="mode"> Mode to be changed. Values can be 0x00-touch on 0x01-touch off </param>
        void ChangeFTTouchMode(byte mode);

        /// <summary>
        /// Function to adjust calendar clk
        /// </summary>
        /// <param name="newDateTime"> Specifies the newly set global date time </param> 
        bool AdjustCalendarClock(List<ushort> newDateTime);

        /// <summary>
        /// Get the FT1A programming method
        /// </summary>
        /// <returns>FT1A programming method</returns>
        FT1AProgramType GetProgrammingMethod();

        /// <summary>
        /// Get folder and file list information from SD Card
        /// </summary>
        /// <param name="dataSettings">Specifies ISDCardDataSettings</param>
        /// <returns> ISDCardDataSourceSettings list </returns>
        ISDCardDataSettings GetFolderAndFileListFromSDCard(ISDCardDataSettings dataSettings);

        /// <summary>
        /// Upload selected file(s)/Folder(s) from SD Card
        /// </summary>
        /// <param name="uploadDirPath"> Specifies the uploading directory </param>
        /// <param name="selectedFiles"> Specifies the seleted file list </param>
        /// <returns> SD card data settings </returns>
        ISDCardDataSettings UploadSelectedFilesFromSDCard(string uploadDirPath, List<IFileSystemInformation> selectedFiles);

        /// <summary>
        /// Delete the selected file(s) from SD Card
        /// </summary>
        /// <param name="dataSettings">Specifies dataSettings from  i</param>
        /// <param name="selectedFiles">Specifies the selected file list</param>
        ISDCardDataSettings DeleteSelectedFilesFromSDCard(ISDCardDataSettings dataSettings, List<IFileSystemInformation> selectedFiles);

        /// <summary>
        /// Format SD Card from PLC and remove all files 
        /// </summary>
        /// <returns> True - format completed otherwise False </returns>
        bool FormatSDCard();

        /// <summary>
        /// True when the controller reports it is in run mode; check this before operations that
        /// need the controller stopped.
        /// </summary>
        bool IsPLCRunning();

        /// <summary>
        /// Raised when a memory card file operation starts, before any progress or file count
        /// events.
        /// </summary>
        event DataFileManagerOperationInit DataFileOperationInitEvent;
        /// <summary>
        /// Raised as a memory card file operation advances.
        /// </summary>
        event DataFileManagerProgress DataFileProgressChangedEvent;
        /// <summary>
        /// Raised when the number of files taking part in a memory card operation changes.
        /// </summary>
        event DataFileManagerFileCount DataFileManagerFileCountChangedEvent;

        /// <summary>
        /// Reports the state of a memory card format that has been started with FormatSDCard.
        /// </summary>
        SDCardFormatState GetSDCardFormatState();

        /// <summary>
        /// Decides from a raw reply buffer whether the answering device is a remote I/O slave.
        /// </summary>
        bool IsRemoteIOSlave(byte[] replyBuffer);

        /// <summary>
        /// Reads noOfBytesToRead bytes starting at the operand and appends them to bytesRead; the
        /// int result is a status code.
        /// </summary>
        int ReadNBytesWrapper(IMonitorOperand monitorOperand, int noOfBytesToRead, List<byte> bytesRead);

        /// <summary>
        /// Reads count words starting at the operand into bytesRead, which despite its name holds
        /// 16-bit values.
        /// </summary>
        bool ReadNWordOperandWrapper(IMonitorOperand monitorOperand, int count, List<ushort> bytesRead);

        /// <summary>
        /// The status buffer is passed by ref so an implementation can allocate or resize it.
        /// </summary>
        int ReadPLCOperatingStatusWrapper(ref byte[] status);
        int ReadNetworkConnectionSettingDataWrapper(INetworkConnectionSettingData networkConnectionSettingData);
        int WriteOneBitOperandWrapper(IMonitorOperand monitorOperand,bool operandValue);
        int ReadOneBitOperandWrapper(IMonitorOperand monitorOperand,ref bool monitorValue);
        bool ReadErrorStatusWrapper(List<ushort> errorCodes);

        /// <summary>
        /// Writes the bytes to the operand; operandNumber is passed separately from the operand
        /// description.
        /// </summary>
        int WriteNBytesWrapper(IMonitorOperand monitorOperand, int operandNumber, byte[] dataToWrite);

        /// <summary>
        /// Returns the firmware version read from the controller, or a status value when the read
        /// fails.
        /// </summary>
        int ReadPlcFirmwareVersionWrapper();

        bool IsRunningWrapper();

        /// <summary>
        /// Version value tied to IniPicFileName; kept as settable state on the protocol object so
        /// that later downloads can use it.
        /// </summary>
        int IniPicVersionValue{ get; set; }

        /// <summary>
        /// Selects behaviour for controllers with this CPU type; set it before operations that
        /// depend on it.
        /// </summary>
        bool IsM16C65CPU { get; set; }

        string IniPicFileName { get; set; }

        /// <summary>
        /// Confirms a test program that was downloaded earlier; CancelTestProgram is the way to
        /// discard it instead.
        /// </summary>
        bool ConfirmTestProgramWrapper();

        /// <summary>
        /// Callbacks of the main controller, attached before MakeConnectionWithPLC.
        /// </summary>
        DelGetNetworkAdapterName MainControllerGetNetworkAdapterName { get; set; }
        DelCheckAndAddIPAddress MainControllerCheckAndAddIPAddress { get; set; }
        DelPreparationForMonitorStart MainControllerPreparationForMonitorStart { get; set; }
    }
}
