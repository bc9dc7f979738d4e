/*
 * Drives the SD card file operations of a connected PLC: listing a card folder, copying selected
 * files and folders to a local directory, deleting them on the card, and formatting the card. Each
 * of the four card operations opens the link through MakeConnectionWithPLC, sends ENQ-framed
 * requests and parses the replies. A request carries a two-digit hex device number, a command pair
 * and a two-character BCC, and a reply starts with ACK and marks positive or negative at byte 3.
 * Folder work is recursive: GetFolderAndFileList lists one directory, and the upload, delete and
 * counting walkers call it again for every subfolder. They reopen the connection each time because
 * every helper closes it in its finally block. Progress and running file counts go out through the
 * three events, and per-file outcomes are collected in an ISDCardDataSettings object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using WindLDR.PLCCommunication;
using PLCDataFileManager;
using CommonInterfaces;
using WindLDR.CommonInterfaces;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses.Online;
using System.Windows.Forms;
using PLCDataFileManager.FileData;
using WindLDR.CommonExceptions;
using System.Timers;

namespace PLCDataFileManager.Protocol
{
    /// <summary>
    /// Overrides the base protocol's card operations; callers follow long uploads, deletes and
    /// counts by subscribing to the three events.
    /// </summary>
    public class DataFileManagerProtocol: WindLDR.PLCCommunication.Protocol
    {
        private const byte FT1A40_CODE = 0x52;
        private const byte FT1A48_CODE = 0x53;
        /// <summary>
        /// Serialises the public card operations and the directory listing. GetFolderAndFileList
        /// takes this lock again while a public operation already holds it; that works because a C#
        /// lock is re-entrant on the same thread.
        /// </summary>
        protected object sync = new object();
        /// <summary>
        /// Title for every message box shown here; a few methods look up the same resource into a
        /// local variable of the same name.
        /// </summary>
        private string messageBoxTitile = XMLResourceManager.Default.GetMLString("DATA_FILE_MANAGER_0", "Data File Manager");
        /// <summary>
        /// Values sent in byte 3 of an upload chunk request: Continue while more chunks remain,
        /// Disconnected for the last one. They are the ASCII characters '1' and '0', the same two
        /// values ReplyForDataFileUploadCommand2IsOk accepts in byte 3 of a chunk reply.
        /// </summary>
        private const byte Continue = 0x31;//For command 2
        private const byte Disconnected = 0x30;
        private const int TransferRequestSize = 80;
        /// <summary>
        /// Reply buffer size for single-reply exchanges such as upload start, delete and format;
        /// listing replies get this size plus 4049.
        /// </summary>
        private const int TransferReplySize = 80;

        ///<Summary>
        /// Events for notifying to UI through delegate.
        ///</Summary>
        ///
        public override event DataFileManagerOperationInit DataFileOperationInitEvent;
        /// <summary>
        /// DataFileOperationInitEvent receives the total file count before work starts.
        /// DataFileProgressChangedEvent receives a percentage above zero.
        /// DataFileManagerFileCountChangedEvent receives the running number of the file being
        /// processed.
        /// </summary>
        public override event DataFileManagerProgress DataFileProgressChangedEvent;
        public override event DataFileManagerFileCount DataFileManagerFileCountChangedEvent;
        
        ///<Summary>
        /// Special Case.
        /// Path not found while uploading 
        /// path deleted.
        ///</Summary>
        private bool uploadPathDeleted = false;
        /// <summary>
        /// Counts the seconds of a running format. A new instance is made by
        /// StartDeviceAddressMonitoring each time a format starts.
        /// </summary>
        private System.Timers.Timer formatTimer = null;

        /// <summary>
        /// Upper bound for a format in milliseconds. formatTimer_Elapsed adds 1000 to
        /// currnetInterval per tick, so the format is declared failed after 300 ticks have elapsed.
        /// </summary>
        private const int maxTimeIntervalForFormat = 300000;
        private int currnetInterval = 0;
        protected object syncFormat = new object();
        /// <summary>
        /// Written by the timer's Elapsed handler on a pool thread and read by the polling loop in
        /// FormatSDCard; clearing it from either side ends that loop.
        /// </summary>
        private bool formatingIsInProgress = true;
        /// <summary>
        /// Last known format state. GetSDCardFormatState keeps this value when the word it reads
        /// matches none of its codes.
        /// </summary>
        private SDCardFormatState cardFormatState = SDCardFormatState.FORMAT_COMP;
        /// <summary>
        /// Running count of files in one upload or delete, reset at the start of each. It is
        /// pre-incremented before being sent through DataFileManagerFileCountChangedEvent, so the
        /// first file reports 1.
        /// </summary>
        private int fileUploadDeletCount = 0;

        ///<Summary>
        /// Default constructor.
        ///</Summary>
        ///
        public DataFileManagerProtocol(IConnection connection)
            : base(connection)
        {

        }

        /// <summary>
        /// Runs the base check and then closes the link, so the next operation starts from a closed
        /// connection whatever the result.
        /// </summary>
        public override bool IsPLCRunning()
        {
            bool isRunning = base.IsPLCRunning();

            m_connection.Close();

            return isRunning;
        }

        /// <summary>
        /// Lists one card directory under the lock. Returns null when the connection cannot be made
        /// or the listing fails, and closes the connection afterwards in every case. The argument
        /// must be an SDCardDataSettings, since the cast throws InvalidCastException for any other
        /// implementation; parse exceptions rethrown by GetFolderAndFileList reach the caller
        /// because nothing here catches them.
        /// </summary>
        public override ISDCardDataSettings GetFolderAndFileListFromSDCard(ISDCardDataSettings dataSettings)
        {
            lock (sync)
            {
                try
                {
                    if (!MakeConnectionWithPLC()) return null;
                    
                    SDCardDataSettings SDDataSettings = (SDCardDataSettings)dataSettings;

                    return GetFolderAndFileList(SDDataSettings);
                }
                finally
                {
                    m_connection.Close();
                }
            }
        }

        /// <summary>
        /// Makes two passes over the selection. GetTotalFileCount walks every folder on the card to
        /// count the files and collect their paths, the init event receives that total, and then
        /// UploadSelectedFiles copies the files. Returns null if connecting or counting fails, and
        /// a fresh empty SDCardDataSettings after logging the message if anything throws.
        /// </summary>
        public override ISDCardDataSettings UploadSelectedFilesFromSDCard(string uploadDirPath, List<IFileSystemInformation> selectedFiles)
        {
            lock (sync)
            {
                try
                {
                    if (!MakeConnectionWithPLC()) return null;
                    int totalCount = 0;
                    // Per-run state is reset first. A path-deleted flag left true by an earlier
                    // run would otherwise stop this upload before its first entry.
                    fileUploadDeletCount = 0;
                    uploadPathDeleted = false;
                    List<string> listOfFiles = new List<string>();
                    // Counting lists each selected folder and closes the connection after each
                    // listing, so the later steps reopen the connection as needed.
                    if (!GetTotalFileCount(selectedFiles, ref totalCount, listOfFiles)) return null;

                    if (DataFileOperationInitEvent != null)
                    {
                        DataFileOperationInitEvent(totalCount);
                    }

                    return UploadSelectedFiles(uploadDirPath, selectedFiles, totalCount,listOfFiles);
                }
                catch (Exception ex)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, string.Empty, ErrorType.Exception));
                    return new SDCardDataSettings();
                }
                finally
                {
                    m_connection.Close();
                }
            }
        }

        /// <summary>
        /// Deletes the selection on the card and records per-file outcomes in the caller's
        /// dataSettings. That same object is returned on every path, including early stops and
        /// exceptions, holding whatever counts were reached. Folders are emptied depth first
        /// through DeleteFolder before the folder itself is deleted.
        /// </summary>
        public override ISDCardDataSettings DeleteSelectedFilesFromSDCard(ISDCardDataSettings dataSettings, List<IFileSystemInformation> selectedFiles)
        {
            lock (sync)
            {
                try
                {
                    if (!MakeConnectionWithPLC()) return dataSettings;
                    int totalCount = 0;
                    fileUploadDeletCount = 0;
                    List<string> listOfFiles = new List<string>();
                    if (!GetTotalFileCount(selectedFiles, ref totalCount, listOfFiles)) return dataSettings;
                    if (DataFileOperationInitEvent != null)
                    {
                        DataFileOperationInitEvent(totalCount);
                    }

                    // These two describe the whole planned job, not what was actually deleted;
                    // DeleteFile keeps the success and failure counts separately.
                    dataSettings.UploadDeleteFileCount = totalCount;
                    dataSettings.UploadDeleteFileList = listOfFiles;


                    int progress = 0;
                    int processedCount = 0;
                    foreach (IFileSystemInformation fileData in selectedFiles)
                    {
                        // A selected folder needs a fresh listing, because its contents are not
                        // part of the selection. The previous helper closed the connection, so it
                        // is reopened first; a failed reopen marks the folder failed and moves on
                        // to the next item.
                        if (fileData is FolderInformation)
                        {
                            SDCardDataSettings cardSettings = new SDCardDataSettings((fileData as FolderInformation).FileFullPath, EnumFileOperation.LoadDirectories, EnumSDCardDataOperation.GetFolderFileList);

                            if (m_connection.GetConnectionStatus != ConnectionStatus.Connected)
                            {
                                if (!m_connection.Open(false))
                                {
                                    dataSettings.FileFailedCount++;
                                    dataSettings.ListFailedFolderFiles.Add(fileData.FileFullPath);
                                    continue;
                                }
                            }
                            // A null listing, or false from DeleteFolder or DeleteFile, ends the
                            // whole run. DeleteFile returns false only on connection or reply loss
                            // and on refusals flagged through isWriteProtected.
                            ISDCardDataSettings settings = GetFolderAndFileList(cardSettings);
                            if (settings == null)
                            {
                                return dataSettings;
                            }

                            if (!DeleteFolder(dataSettings, settings.ListFoldersFiles))
                            {
                                return dataSettings;
                            }

                            // The folder itself is deleted last, once its entries are gone. Folder
                            // deletions leave the success and failure counts unchanged, because
                            // DeleteFile only updates them for FileInformation entries.
                            if (!DeleteFile(dataSettings, fileData as FileSystemInformation))
                            {
                                return dataSettings;
                            }
                        }

                        // The running file number is sent before the delete, so it counts attempts
                        // even when the delete fails.
                        if (fileData is FileInformation)
                        {
                            if (DataFileManagerFileCountChangedEvent != null)
                            {
                                DataFileManagerFileCountChangedEvent(++fileUploadDeletCount);
                            }
                            if (!DeleteFile(dataSettings, fileData as FileInformation))
                            {
                                return dataSettings;
                            }
                        }
                        processedCount++;
                        // Progress is per top-level item, not per file: three selected items
                        // report 33, 66 and 100. With more than 100 items the first results round
                        // down to 0, and a value of 0 is not reported.
                        progress = ((processedCount * 100) / selectedFiles.Count);

                        if (DataFileProgressChangedEvent != null && progress > 0)
                        {
                            DataFileProgressChangedEvent(progress);
                        }
                    }

                    return dataSettings;
                }
                catch (Exception ex)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, string.Empty, ErrorType.Exception));
                    return dataSettings;
                }
                finally
                {
                    m_connection.Close();
                }
            }
        }

        /// <summary>
        /// Sends the format request, then polls the card state once a second until it reports
        /// complete or error, or until formatTimer reaches 300000 ms and forces an error. Returns
        /// true only when the final state is FORMAT_COMP. A refused request returns false, with its
        /// own message only for write protection, while a failed or timed-out format shows the
        /// failure message here.
        /// </summary>
        public override bool FormatSDCard()
        {
            lock (sync)
            {
                try
                {

                    if (!MakeConnectionWithPLC()) return false;

                    byte[] requestCommand1Format = new byte[TransferRequestSize];

                    requestCommand1Format = RequestCommnad1ForSDCardFormat();

                    int i = requestCommand1Format.Length;

                    // A short write means the request did not go out completely, so the connection
                    // is closed and no reply is awaited.
                    if (m_connection.Write(requestCommand1Format, i) != i)
                    {
                        m_connection.Close();
                        return false;
                    }
                    byte[] replyBuffer = new byte[TransferReplySize];

                    // The code treats -1 from GetReplyFromPLC as no usable reply, here and in
                    // every other exchange.
                    int numBytesRead = GetReplyFromPLC(ref replyBuffer, TransferReplySize, 500);

                    if (numBytesRead == -1)
                    {
                        m_connection.Close();
                        return false;
                    }

                    bool replyOfRequestFormat = HandleReplyOfRequestCommnad1ForSDCardFormat(replyBuffer);

                    if (replyOfRequestFormat)
                    {
                        // The state fields are reset before the timer starts, so a previous run's
                        // counter or finished state cannot end this loop at once.
                        formatingIsInProgress = true;
                        currnetInterval = 0;
                        cardFormatState = SDCardFormatState.FORMAT_INPROGRESS;
                        StartDeviceAddressMonitoring();
                        while (formatingIsInProgress)
                        {
                            // Sleeping first gives the card a second before the first poll. The
                            // flag is checked again because the timer may have cleared it during
                            // the sleep.
                            System.Threading.Thread.Sleep(1000);
                            if (!formatingIsInProgress) break;

                            // Only FORMAT_COMP and FORMAT_ERR stop polling; both in-progress
                            // states, and an unchanged state after an unknown word, keep the loop
                            // running.
                            cardFormatState = GetSDCardFormatState();

                            switch (cardFormatState)
                            {
                                case SDCardFormatState.FORMAT_COMP:
                                case SDCardFormatState.FORMAT_ERR:
                                    formatingIsInProgress = false;
                                    if (formatTimer != null)
                                    {
                                        formatTimer.Stop();
                                    }
                                    break;
                            }
                        }

                        // Anything other than FORMAT_COMP counts as failure here, including the
                        // FORMAT_ERR that the timeout sets.
                        if (cardFormatState != SDCardFormatState.FORMAT_COMP)
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("FORMATTING_SD_MEMORY_CARD_FAIL_0", "Formatting SD memory card failed."), 
                                            messageBoxTitile, 
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            return false;
                        }
                        return true;
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, string.Empty, ErrorType.Exception));
                    return false;
                }
                finally
                {
                    m_connection.Close();
                }
            }
        }

        #region -> GetFolderAndFileList
        
        /// <summary>
        /// Lists one directory in two phases. Command 1 sends the path and returns the number of
        /// entries; command 2 is then sent once per entry, and each reply carries one entry's type,
        /// size, date and name. The last command 2 sets the discontinue byte to end the exchange.
        /// Returns the filled cardSettings, or null on a short write, a missing reply or a negative
        /// reply, and closes the connection on every exit, so recursive callers reopen it before
        /// their next listing.
        /// </summary>
        private ISDCardDataSettings GetFolderAndFileList(SDCardDataSettings cardSettings)
        {
            lock (sync)
            {
                try
                {
                    byte[] requestCommand1 = new byte[4018];
                    requestCommand1 = RequestCommnad1ForFolderFileList(cardSettings);

                    int i = requestCommand1.Length;


                    if (m_connection.Write(requestCommand1, i) != i)
                    {
                        m_connection.Close();

                        return null;
                    }

                    // A listing reply can carry a full entry name, so its buffer is larger than
                    // the single-reply size used by the other exchanges.
                    byte[] replyBuffer = new byte[TransferReplySize+4049];

                    int numBytesRead = GetReplyFromPLC(ref replyBuffer, TransferReplySize+4049, 500);


                    if (numBytesRead == -1)
                    {
                        m_connection.Close();
                        return null;
                    }

                    int totalFoldersAndFiles = 0;

                    bool replyOfRequest1 = ReplyForFolderFileListCommand1IsOk(replyBuffer, cardSettings.DirectoryPath, ref totalFoldersAndFiles);

                    if (replyOfRequest1)
                    {
                        // The list is cleared only after the count reply succeeds, so entries are
                        // never added on top of an earlier listing.
                        cardSettings.ListFoldersFiles.Clear();

                        // The same NON_DISCONTINUE request is reused for every entry except the
                        // last. With a count of 3, entries 1 and 2 go out with NON_DISCONTINUE and
                        // entry 3 with DISCONTINUE; a count of 0 sends no command 2 and returns an
                        // empty list.
                        requestCommand1 = RequestCommnad2ForFolderFileList(cardSettings, new byte[]{});

                        for (int counter = 1; counter <= totalFoldersAndFiles; counter++)
                        {
                            if (counter == totalFoldersAndFiles)
                            {
                                requestCommand1 = RequestCommnad2ForFolderFileList(cardSettings, new byte[] {Disconnected });
                            }
                            i = requestCommand1.Length;

                            if (m_connection.Write(requestCommand1, i) != i)
                            {
                                m_connection.Close();
                                return null;
                            }

                            replyBuffer = new byte[TransferReplySize + 4049];

                            numBytesRead = GetReplyFromPLC(ref replyBuffer, TransferReplySize + 4049, 500);


                            if (numBytesRead == -1)
                            {
                                m_connection.Close();
                                return null;
                            }

                            FileSystemInformation fileSystemInfo;

                            bool fileNotFound = false;

                            bool replyOfRequest2 = ReplyForFolderFileListCommand2IsOk(replyBuffer, out fileSystemInfo, ref fileNotFound);


                            if (replyOfRequest2)
                            {
                                // The card returns the . and .. entries like any others. They are
                                // dropped so the recursive walkers do not list the same folder, or
                                // its parent, again.
                                if (fileSystemInfo != null && fileSystemInfo.FileName != "." && fileSystemInfo.FileName != "..")
                                {
                                    // The root path is already "/", so joining with another
                                    // separator would give "//NAME"; every other directory is
                                    // joined as DIR/NAME.
                                    if (cardSettings.DirectoryPath == "/")
                                        fileSystemInfo.FileFullPath = string.Format("{0}{1}", cardSettings.DirectoryPath, fileSystemInfo.FileName);
                                    else
                                    {
                                        fileSystemInfo.FileFullPath = string.Format("{0}/{1}", cardSettings.DirectoryPath, fileSystemInfo.FileName);
                                    }

                                    cardSettings.ListFoldersFiles.Add(fileSystemInfo);
                                }
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }
                    else
                    {
                        return null;

                    }
                    return cardSettings;
                }
                catch (System.ArgumentException argmentEx)
                {
                    throw argmentEx;
                }
                catch (System.OverflowException overFlowEx)
                {
                    throw overFlowEx;
                }
                catch (System.FormatException formatEx)
                {
                    throw formatEx;
                }
                catch (PLCCommunicationError ex)
                {
                    // The resource ids are taken from the exception itself; 17 is passed through
                    // unchanged.
                    m_CommError.ShowErrorMessage((PlcCommunicationResourceId)ex.Caption, (PlcCommunicationResourceId)ex.Title, 17);
                    return null;
                }
                finally
                {
                    m_connection.Close();
                }                
            }
        }

        /// <summary>
        /// Frame layout: ENQ, the device number as two hex ASCII digits, NON_DISCONTINUE, the
        /// command and option bytes from cardSettings, a three-digit hex length, the path bytes, a
        /// 0x00 terminator, two hex characters of BCC, and CR. The length counts the terminator:
        /// "/LOG" is 4 bytes, so 5 is sent as "005". The path is encoded with Encoding.Default, so
        /// its byte count, not its character count, sets the length.
        /// </summary>
        private byte[] RequestCommnad1ForFolderFileList(SDCardDataSettings cardSettings)
        {
            List<byte> commandBytes = new List<byte>();

            // X02 gives two uppercase hex digits, so device number 10 is sent as "0A".
            byte[] deviceNumAsciiBytes = Encoding.ASCII.GetBytes(string.Format("{0:X02}", GetDeviceNumber()));

            commandBytes.Add(cENQ);                                      //ENQ[0]
            commandBytes.AddRange(deviceNumAsciiBytes);       //Device Number[1|2]
            commandBytes.Add(NON_DISCONTINUE);                           //Non Discontinue [3]
            commandBytes.Add((byte)cardSettings.Protocolcommand);        //Protocol command [4]
            commandBytes.Add((byte)cardSettings.CardReadeWriteOptions);  //protocol commmand Option [5]

            byte[] fileFulllPathLengthBytes = Encoding.Default.GetBytes(cardSettings.DirectoryPath);    // file full path Byte Length[6,7]
            byte[] tempBytes = Encoding.Default.GetBytes(string.Format("{0:X03}", (fileFulllPathLengthBytes.Length + 1)));

            commandBytes.AddRange(tempBytes);
            foreach (byte strByte in fileFulllPathLengthBytes)
                commandBytes.Add(strByte);

            commandBytes.Add(0x00);

            // The BCC covers every byte added so far, from ENQ through the terminator, and is sent
            // as two ASCII hex characters rather than one raw byte.
            char[] bccBytes = string.Format("{0:X02}", CalculateBCC(commandBytes.ToArray())).ToCharArray();

            commandBytes.Add((byte)bccBytes[0]);
            commandBytes.Add((byte)bccBytes[1]);
            commandBytes.Add(eCR);
            return commandBytes.ToArray();

        }

        /// <summary>
        /// On a positive ACK the entry count is four ASCII hex digits starting at
        /// MESSAGE_BODY_START_INDEX; "001A" means 26 entries, including . and .. when the card
        /// returns them. A negative ACK returns false after mapping the error code, and for the
        /// name error it tells the user that the requested path does not exist.
        /// </summary>
        private bool ReplyForFolderFileListCommand1IsOk(byte[] commandReply, string filePath, ref int totalFolderFiles)
        {
            bool okReply = true;
            if (commandReply[0] == cACK && commandReply[3] == POSITIVE_RESPONSE)
            {

                byte[] totalFilesBytes = new byte[4];

                Array.Copy(commandReply, MESSAGE_BODY_START_INDEX, totalFilesBytes, 0, 4);
                totalFolderFiles = int.Parse(ASCIIEncoding.ASCII.GetString(totalFilesBytes),System.Globalization.NumberStyles.HexNumber);

            }
            else if (commandReply[0] == cACK && commandReply[3] == NEGATIVE_RESPONSE)
            {
                //Error Case.
                PlcCommunicationResourceId mlString = HandleNGReplyForCommand(commandReply);

                if (mlString == PlcCommunicationResourceId.INVALID_FILE_NAME)
                {
                    string messageBoxTitile = XMLResourceManager.Default.GetMLString("DATA_FILE_MANAGER_0", "Data File Manager");
                    MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("{0}_DOES_NOT_EXIST._0", "{0} does not exist."), filePath),
                                    messageBoxTitile,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                okReply = false;
            }

            return okReply;
        }

        /// <summary>
        /// Only whether discontinue has any element matters, never its contents. An empty array
        /// keeps the exchange open, and any non-empty array ends it.
        /// </summary>
        private byte[] RequestCommnad2ForFolderFileList(SDCardDataSettings cardSettings, params byte[] discontinue)
        {
            List<byte> commandBytes = new List<byte>();

            byte[] deviceNumAsciiBytes = Encoding.ASCII.GetBytes(string.Format("{0:X02}", GetDeviceNumber()));

            commandBytes.Add(cENQ);                                      //ENQ[0]
            commandBytes.AddRange(deviceNumAsciiBytes);                  //Device Number[1|2]
            if(discontinue.Length>0)
                commandBytes.Add(DISCONTINUE);                           //  Discontinue [3]
            else
                commandBytes.Add(NON_DISCONTINUE);                       //Non Discontinue [3]

            commandBytes.Add((byte)cardSettings.Protocolcommand);        //Protocol command [4]
            commandBytes.Add((byte)cardSettings.CardReadeWriteOptions);  //protocol commmand Option [5]

            char[] bccBytes = string.Format("{0:X02}", CalculateBCC(commandBytes.ToArray())).ToCharArray();

            commandBytes.Add((byte)bccBytes[0]);
            commandBytes.Add((byte)bccBytes[1]);
            commandBytes.Add(eCR);
            return commandBytes.ToArray();

        }

        /// <summary>
        /// Positive reply layout: byte 4 is '1' for a folder or '0' for a file. The size is hex
        /// ASCII from byte 5, the modified time fourteen digits from byte 13, and the name length
        /// three hex digits from byte 27, with the name itself from byte 30. FileFullPath is not
        /// set here; GetFolderAndFileList builds it from the directory path.
        /// </summary>
        private bool ReplyForFolderFileListCommand2IsOk(byte[] commandReply, out FileSystemInformation fileInfo, ref bool fileNotFound)
        {
            fileInfo = null;
            bool okReply = true;

            int index = MESSAGE_BODY_START_INDEX;

            if (commandReply[0] == cACK && commandReply[3] == POSITIVE_RESPONSE)
            {
               
                //4
                if (commandReply[index] == (byte)'1')
                {
                    fileInfo = new FolderInformation();
                }
                else if (commandReply[index] == (byte)'0')
                {
                    fileInfo = new FileInformation();
                }

                index = 5;
                byte[] fileSizeBytes = new byte[c8ByteAscii];
                Array.Copy(commandReply, index, fileSizeBytes, 0, c8ByteAscii);
                fileInfo.FileSizeInBytes = (int)Int64.Parse(ASCIIEncoding.ASCII.GetString(fileSizeBytes), System.Globalization.NumberStyles.HexNumber);

                index = 13;
                byte[] modifiedDateBytes = new byte[14];
                Array.Copy(commandReply, index, modifiedDateBytes, 0, 14);
                string dataInString = ASCIIEncoding.ASCII.GetString(modifiedDateBytes);
                // DateModified holds the DateTime's string form, so its text follows the current
                // culture's date format.
                fileInfo.DateModified = GetMofiedDateFromByteArray(dataInString).ToString();

                index = 27;
                byte[] fileNameLength = new byte[3];
                Array.Copy(commandReply, index, fileNameLength, 0, 3);
                // The name length includes the terminator: "00A" gives 10, so nine name bytes are
                // copied from byte 30 and the terminator is left out.
                fileInfo.FileNameLength = (int)Int64.Parse(ASCIIEncoding.ASCII.GetString(fileNameLength), System.Globalization.NumberStyles.HexNumber);

                index = 30;
                byte[] fileNameBytes = new byte[fileInfo.FileNameLength -1];
                Array.Copy(commandReply, index, fileNameBytes, 0, fileInfo.FileNameLength-1 );
                // Names are decoded with Encoding.Default, the same encoding used when paths are
                // sent, so a listed name can go back unchanged in later requests.
                fileInfo.FileName = Encoding.Default.GetString(fileNameBytes);
            }
            else if (commandReply[0] == cACK && commandReply[3] == NEGATIVE_RESPONSE)
            {
                //Error Case.
                var mlString = HandleNGReplyForCommand(commandReply);

                if (mlString == PlcCommunicationResourceId.INVALID_FILE_NAME)
                {
                    // The flag reaches the caller, but GetFolderAndFileList returns null on any
                    // false result whether or not it is set.
                    fileNotFound = true;

                    MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("FILE_ERROR_0", "File {0} does not exist."), string.Empty),
                                    messageBoxTitile,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                okReply = false;
            }

            return okReply;
        }

        /// <summary>
        /// Reads fixed positions of a yyyyMMddHHmmss string: four digits of year, then two each for
        /// month, day, hour, minute and second. Non-digits throw FormatException. Out-of-range
        /// fields make the DateTime constructor throw ArgumentOutOfRangeException, which
        /// GetFolderAndFileList rethrows as an ArgumentException.
        /// </summary>
        private string GetMofiedDateFromByteArray(string str)
        {
            int year = 0;
            int month = 0;
            int day = 0;
            int hour = 0;
            int minute = 0;
            int second = 0;

            year = Convert.ToInt16(str.Substring(0, 4));
            month = Convert.ToInt16(str.Substring(4, 2));
            day = Convert.ToInt16(str.Substring(6, 2));
            hour = Convert.ToInt16(str.Substring(8, 2));
            minute = Convert.ToInt16(str.Substring(10, 2));
            second = Convert.ToInt16(str.Substring(12, 2));

            DateTime dt = new DateTime(year, month, day, hour, minute, second, 00);
            return dt.ToString();
        }

        #endregion

        #region -> UploadFileAndFolders

        /// <summary>
        /// Copies each selected entry into uploadDirPath, asking before overwriting. A folder is
        /// created locally and filled by UploadFolders from a fresh card listing, and a file goes
        /// straight to UploadFile. A failed reopen, a null listing, or false from UploadFolders or
        /// UploadFile ends the loop, while invalid folder names and local IO errors only mark that
        /// item failed and continue. Either way the partly filled dataSettings is returned.
        /// </summary>
        private ISDCardDataSettings UploadSelectedFiles(string uploadDirPath, List<IFileSystemInformation> selectedFiles, int totalFiles, List<string> listOfFiles)
        {
            SDCardDataSettings dataSettings = new SDCardDataSettings();
            try
            {
                dataSettings.CardReadeWriteOptions = EnumSDCardDataOperation.UploadDataFile;
                dataSettings.UploadDeleteFileCount = totalFiles;
                dataSettings.UploadDeleteFileList = listOfFiles;
                foreach (IFileSystemInformation dataFileInfo in selectedFiles)
                {
                    // Set by UploadFile after a local write threw IOException; the rest of the
                    // batch is skipped.
                    if (uploadPathDeleted) return dataSettings;
                    if (CanUploadDataFile(uploadDirPath, dataFileInfo))
                    {
                        if (dataFileInfo is FolderInformation)
                        {
                            FolderInformation tempFolderInfo = dataFileInfo as FolderInformation;
                            // The name is checked before anything is created locally, so a card
                            // name that is not a single path segment never becomes a local folder.
                            if (!IsSingleLocalEntryName(tempFolderInfo.FileName))
                            {
                                dataSettings.FileFailedCount++;
                                dataSettings.ListFailedFolderFiles.Add(tempFolderInfo.FileFullPath);
                                continue;
                            }
                            SDCardDataSettings cardSettings = new SDCardDataSettings(tempFolderInfo.FileFullPath, EnumFileOperation.LoadDirectories, EnumSDCardDataOperation.GetFolderFileList);

                            if (m_connection.GetConnectionStatus != ConnectionStatus.Connected)
                            {
                                if (!m_connection.Open(false))
                                {
                                    dataSettings.FileFailedCount++;
                                    dataSettings.ListFailedFolderFiles.Add(dataFileInfo.FileFullPath);
                                    break;
                                }
                            }
                            ISDCardDataSettings settings = GetFolderAndFileList(cardSettings);
                            if (settings == null)
                            {
                                break;
                            }
                            string uploadFilePath = string.Format(@"{0}/{1}", uploadDirPath, tempFolderInfo.FileName);

                            try
                            {

                                // CreateDirectory does not throw when the folder already exists,
                                // which is the case after the user agreed to replace it.
                                Directory.CreateDirectory(uploadFilePath);
                            }
                            catch (System.IO.IOException ex)
                            {
                                dataSettings.FileFailedCount++;
                                dataSettings.ListFailedFolderFiles.Add(tempFolderInfo.FileFullPath);
                                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, "Info", ErrorType.Exception));
                                continue;
                            }

                            if(!UploadFolders(uploadFilePath, dataSettings, settings.ListFoldersFiles))
                                {
                                    break;
                                }
                        }

                        // The running file number is sent before the copy, so it counts attempts
                        // rather than successes.
                        if (dataFileInfo is FileInformation)
                        {
                            if(DataFileManagerFileCountChangedEvent != null)
                            {
                                 DataFileManagerFileCountChangedEvent(++fileUploadDeletCount);
                            }
                            if (!UploadFile(uploadDirPath, dataSettings, dataFileInfo))
                            {
                                break;
                            }
                        }
                    }
                }
                return dataSettings;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, "Exception", ErrorType.Exception));
                return dataSettings;
            }
            finally
            {
                m_connection.Close();
            }
        }

        /// <summary>
        /// Returns true when nothing of that name exists in uploadPath, or when the user confirms
        /// replacement with OK; Cancel skips the entry. Any entry that is neither FolderInformation
        /// nor FileInformation is skipped by returning false.
        /// </summary>
        private bool CanUploadDataFile(string uploadPath, IFileSystemInformation dataFileInfo)
        {
            string messageBoxTitile = XMLResourceManager.Default.GetMLString("DATA_FILE_MANAGER_0", "Data File Manager");
            string message = XMLResourceManager.Default.GetMLString("THIS_FOLDER_ALREADY_CONTAINS_A_0", "This folder already contains a fille named {0}. Would you lile to replace the existing files?");

            if (dataFileInfo is FolderInformation)
            {
                FolderInformation folderInfo = dataFileInfo as FolderInformation;

                if (Directory.Exists(string.Format(@"{0}/{1}", uploadPath, folderInfo.FileName)))
                {
                    message = string.Format(message, folderInfo.FileName);

                    if (MessageBox.Show(message, messageBoxTitile, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            else if (dataFileInfo is FileInformation)
            {
                FileInformation fileInfo = dataFileInfo as FileInformation;

                if (File.Exists(string.Format(@"{0}/{1}", uploadPath, fileInfo.FileName)))
                {
                    message = string.Format(message, fileInfo.FileName);

                    if (MessageBox.Show(message, messageBoxTitile, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Recursive copy of one card folder's listing into uploadDirPath. Unlike the top-level
        /// loop it returns false on a failed reopen, a null listing or a failed nested upload, and
        /// every caller up the chain then stops. Invalid names and local IO errors skip only that
        /// entry. The connection is closed on exit, so the caller's next listing reopens it.
        /// </summary>
        private bool UploadFolders(string uploadDirPath, ISDCardDataSettings dataSettings, List<IFileSystemInformation> listOfSubFoldersAndFiles)
        {
            try
            {
                foreach (IFileSystemInformation dataFileInfo in listOfSubFoldersAndFiles)
                {
                    if (uploadPathDeleted) return false;
                    if (CanUploadDataFile(uploadDirPath, dataFileInfo))
                    {
                        if (dataFileInfo is FolderInformation)
                        {
                            FolderInformation uploadFolderInfo = dataFileInfo as FolderInformation;
                            if (!IsSingleLocalEntryName(uploadFolderInfo.FileName))
                            {
                                dataSettings.FileFailedCount++;
                                dataSettings.ListFailedFolderFiles.Add(uploadFolderInfo.FileFullPath);
                                continue;
                            }
                            SDCardDataSettings cardSettings = new SDCardDataSettings(uploadFolderInfo.FileFullPath, EnumFileOperation.LoadDirectories, EnumSDCardDataOperation.GetFolderFileList);
                            if (m_connection.GetConnectionStatus != ConnectionStatus.Connected)
                            {
                                if (!m_connection.Open(false))
                                {
                                    return false;
                                }
                            }
                            ISDCardDataSettings settings = GetFolderAndFileList(cardSettings);
                            if (settings == null)
                            {
                                return false;
                            }

                            string uploadFilePath = string.Format(@"{0}//{1}", uploadDirPath, uploadFolderInfo.FileName);
                            try
                            {
                                // A subfolder is created only when missing; an existing one is
                                // reused after the overwrite prompt.
                                if (!Directory.Exists(uploadFilePath))
                                {
                                    Directory.CreateDirectory(uploadFilePath);
                                }
                            }
                            catch (System.IO.IOException ex)
                            {
                                dataSettings.FileFailedCount++;
                                dataSettings.ListFailedFolderFiles.Add(uploadFolderInfo.FileFullPath);
                                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, "Info", ErrorType.Exception));
                                continue;
                            }
                                if (!UploadFolders(uploadFilePath, dataSettings, settings.ListFoldersFiles))
                                {
                                    return false;
                                }
                        }

                        if (dataFileInfo is FileInformation)
                        {
                            if (DataFileManagerFileCountChangedEvent != null)
                            {
                                DataFileManagerFileCountChangedEvent(++fileUploadDeletCount);
                            }
                            if (!UploadFile(uploadDirPath, dataSettings, dataFileInfo))
                            {
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
            finally
            {
                m_connection.Close();
            }
        }

        /// <summary>
        /// Accepts a name only if it is one path segment: not empty, not . or .., and free of every
        /// character in Path.GetInvalidFileNameChars, which includes the path separators. "LOG"
        /// passes while "../X" or "A/B" fail, so each card name stays directly inside the chosen
        /// upload folder.
        /// </summary>
        private static bool IsSingleLocalEntryName(string name)
        {
            return !string.IsNullOrEmpty(name)
                && name != "."
                && name != ".."
                && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// Uploads one file. Command 1 (F U plus the path) returns the size, ReadDataFileContent
        /// fetches the bytes in chunks, and the result is written under the card file's own name.
        /// Returns false, which stops the callers, only for a failed reopen or write, a missing
        /// reply or a not-found file; other failures are counted and return true so the batch goes
        /// on. An IOException from the local write shows a path message, sets uploadPathDeleted and
        /// returns true, so the loops stop at their next check.
        /// </summary>
        private bool UploadFile(string uploadDirPath, ISDCardDataSettings dataSettings, IFileSystemInformation dataFileInfo)
        {
            try
            {
                if (!IsSingleLocalEntryName(Path.GetFileName(dataFileInfo.FileFullPath)))
                {
                    if (dataFileInfo is FileInformation)
                    {
                        dataSettings.FileFailedCount++;
                        dataSettings.ListFailedFolderFiles.Add(dataFileInfo.FileFullPath);
                    }
                    return true;
                }

                if (m_connection.GetConnectionStatus != ConnectionStatus.Connected)
                {
                    if (!m_connection.Open(false))
                    {
                        return false;
                    }
                }

                byte[] requestOfFileUpload = new byte[4018];
                requestOfFileUpload = RequestCommnad1ForDataFileUpload(dataFileInfo);

                int i = requestOfFileUpload.Length;

                if (m_connection.Write(requestOfFileUpload, i) != i && dataFileInfo is FileInformation)
                {
                    dataSettings.FileFailedCount++;
                    dataSettings.ListFailedFolderFiles.Add(dataFileInfo.FileFullPath);
                    return false;
                }

                byte[] replyBuffer = new byte[TransferReplySize];

                int numBytesRead = GetReplyFromPLC(ref replyBuffer, TransferReplySize, 500);


                if (numBytesRead == -1)
                {
                    if (dataFileInfo is FileInformation)
                    {
                        dataSettings.FileFailedCount++;
                        dataSettings.ListFailedFolderFiles.Add(dataFileInfo.FileFullPath);
                    }
                    return false;
                }

                UInt32 fileSizeInByte = 0;//file size in bytes;
                byte[] uploadFileData = null;//Byte Array to hold file data.
                int totalBytesRead = 0;
                bool fileNotFound = false;

                bool replyOfUploadRequest = ReplyForDataFileUploadCommand1IsOk(replyBuffer, ref fileSizeInByte, ref fileNotFound);

                if (replyOfUploadRequest)
                {
                    // A zero size needs no chunk exchange: an empty local file is created, closed
                    // at once and counted as a success.
                    if (fileSizeInByte == 0)
                    {
                        //This Really uploaded a empty file

                        File.Create(string.Format(@"{0}/{1}", uploadDirPath, Path.GetFileName(dataFileInfo.FileFullPath))).Close();
                        dataSettings.FileSucessCount++;
                        dataSettings.ListOfSucessFolderFiles.Add(dataFileInfo.FileFullPath);
                        return true;
                    }
                    else
                    {

                        uploadFileData = new byte[fileSizeInByte];
                        System.Threading.Thread.Sleep(2);
                        if (ReadDataFileContent(ref totalBytesRead, ref uploadFileData, fileSizeInByte, ref fileNotFound))
                        {
                            // WriteAllBytes replaces an existing file, which matches the user's OK
                            // in CanUploadDataFile.
                            File.WriteAllBytes(string.Format(@"{0}/{1}", uploadDirPath, Path.GetFileName(dataFileInfo.FileFullPath)), uploadFileData);

                            if (dataFileInfo is FileInformation)
                            {
                                dataSettings.FileSucessCount++;
                                dataSettings.ListOfSucessFolderFiles.Add(dataFileInfo.FileFullPath);
                            }
                        }
                        else
                        {
                            if (dataFileInfo is FileInformation)
                            {
                                dataSettings.FileFailedCount++;
                                dataSettings.ListFailedFolderFiles.Add(dataFileInfo.FileFullPath);
                            }
                            // A not-found reply stops the batch; any other read failure leaves
                            // this file marked failed and lets the next one run.
                            if (fileNotFound)
                            {
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    if (fileNotFound)
                    {
                        return false;
                    }
                }
            }
            catch (IOException)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("PATH_NOT_FOUND_0", "Path not found"),
                        messageBoxTitile,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                uploadPathDeleted = true;
            }
            finally
            {
                m_connection.Close();
            }
            return true;
        }

        /// <summary>
        /// Pulls a file in chunks of at most UserProgramSendingSize bytes, taken from the serial
        /// settings. Each request sends Continue while more than one chunk remains and Disconnected
        /// for the last, and expects the chunk size plus 10 bytes back. With a 1000-byte file and a
        /// chunk size of 256, three requests expect 266 bytes each; then 232 bytes remain, so the
        /// fourth request sends Disconnected and expects 242. Returns false on a short write, no
        /// reply, a rejected reply or an empty data part.
        /// </summary>
        private bool ReadDataFileContent(ref int totalBytesRead, ref byte[] uploadFileData, UInt32 fileLengthInBytes, ref bool fileNotFound)
        {
            UInt32 userProgramSendingSize = (UInt32)GlobalObjects.CommSettings.SerialComm.UserProgramSendingSize;
            byte continuation;
            UInt32 numBytes2Read;

            if (fileLengthInBytes <= userProgramSendingSize)
            {
                numBytes2Read = fileLengthInBytes;
                continuation = Disconnected;
            }
            else
            {
                numBytes2Read = userProgramSendingSize;
                continuation = Continue;
            }
            numBytes2Read += 10;
            byte[] dataFileContent = null;
            int counter = 0;

            // The loop runs until the buffer is full. Each reply's own byte count advances
            // totalBytesRead, so a reply carrying fewer bytes than requested simply leads to
            // another round.
            while (((long)fileLengthInBytes - totalBytesRead) > 0)
            {
                {
                    if (((long)fileLengthInBytes - totalBytesRead) <= userProgramSendingSize)
                    {
                        continuation = Disconnected;
                        numBytes2Read = ((uint)(fileLengthInBytes - totalBytesRead));

                        numBytes2Read += 10;
                    }
                }
                
                byte[] requestOfFileUpload = new byte[80];
                requestOfFileUpload = RequestCommnad2ForDataFileUpload(continuation);

                int i = requestOfFileUpload.Length;

                if (m_connection.Write(requestOfFileUpload, i) != i)
                {
                    requestOfFileUpload = null;
                    m_connection.Close();
                    return false;
                }

                byte[] replyBuffer = new byte[numBytes2Read + 1];

                int numBytesRead = GetReplyFromPLCBySize(ref replyBuffer, (int)numBytes2Read);

                if (numBytesRead == -1)
                {
                    m_connection.Close();
                    return false;
                }

                byte continuationResponse = continuation;

                bool replyOfUploadRequest = ReplyForDataFileUploadCommand2IsOk(replyBuffer, ref continuationResponse, ref dataFileContent, ref fileNotFound);

                if (replyOfUploadRequest)
                {
                    //We Got the Data
                    int historyDataNBytes = dataFileContent.Length;
                    // A reply with zero data bytes would never finish the loop, so it ends the
                    // read with failure.
                    if (historyDataNBytes > 0)
                    {
                        Array.Copy(dataFileContent, 0, uploadFileData, totalBytesRead, historyDataNBytes);
                        totalBytesRead = totalBytesRead + historyDataNBytes;
                    }
                    else if (historyDataNBytes == 0)
                    {
                        requestOfFileUpload = null;
                        m_connection.Close();
                        return false;
                    }
                    counter++;
                }
                else
                {
                    return false;
                }
                // Percent of this file only: 768 of 1000 bytes reports 76. The product is computed
                // as long, so totalBytesRead * 100 does not overflow int for large files.
                int percent = (int)(((long)totalBytesRead * 100) / fileLengthInBytes);
                if (DataFileProgressChangedEvent != null && percent > 0)
                {
                    DataFileProgressChangedEvent(percent);
                }
            }
            
            return true;
        }

        /// <summary>
        /// Same frame as the listing command 1, but with the fixed command pair F U and
        /// NON_DISCONTINUE, because chunk requests follow. The path length again counts the 0x00
        /// terminator.
        /// </summary>
        private byte[] RequestCommnad1ForDataFileUpload(IFileSystemInformation dataFile)
        {
            List<byte> commandBytes = new List<byte>();

            byte[] deviceNumAsciiBytes = Encoding.ASCII.GetBytes(string.Format("{0:X02}", GetDeviceNumber()));

            commandBytes.Add(cENQ); //ENQ [0]
            commandBytes.AddRange(deviceNumAsciiBytes);//Device Number[1|2]

            commandBytes.Add(NON_DISCONTINUE);// Discontinue key [3]
            commandBytes.Add(cF);// F[4]
            commandBytes.Add(cU);//U[5]

            byte[] fileFulllPathLengthBytes = Encoding.Default.GetBytes(dataFile.FileFullPath); // file full path Byte Length[6,7,8]
            byte[] fileFulllPathLengthHex = Encoding.Default.GetBytes(string.Format("{0:X03}", (fileFulllPathLengthBytes.Length+1)));

            commandBytes.AddRange(fileFulllPathLengthHex);
            foreach (byte strByte in fileFulllPathLengthBytes)
                commandBytes.Add(strByte);

            commandBytes.Add(0x00);

            char[] bccBytes = string.Format("{0:X02}", CalculateBCC(commandBytes.ToArray())).ToCharArray();

            commandBytes.Add((byte)bccBytes[0]);
            commandBytes.Add((byte)bccBytes[1]);
            commandBytes.Add(eCR);

            return commandBytes.ToArray();
        }

        /// <summary>
        /// Chunk request: only the continuation byte changes between calls. No path is sent, so it
        /// is only meaningful after command 1 for the same file.
        /// </summary>
        private byte[] RequestCommnad2ForDataFileUpload(byte continuation)
        {
            List<byte> commandBytes = new List<byte>();//Byte Array to hold command bytes

            byte[] deviceNumAsciiBytes = Encoding.ASCII.GetBytes(string.Format("{0:X02}", GetDeviceNumber()));

            commandBytes.Add(cENQ);                           //ENQ [0]
            commandBytes.AddRange(deviceNumAsciiBytes);       //Device Number[1|2]

            commandBytes.Add(continuation);               // Discontinue key [3]
            commandBytes.Add(cF);                               //F[4]
            commandBytes.Add(cU);                               //U[5]

            char[] bccBytes = string.Format("{0:X02}", CalculateBCC(commandBytes.ToArray())).ToCharArray();

            commandBytes.Add((byte)bccBytes[0]);
            commandBytes.Add((byte)bccBytes[1]);
            commandBytes.Add(eCR);

            return commandBytes.ToArray();
        }

        /// <summary>
        /// The file size is hex ASCII at MESSAGE_BODY_START_INDEX, so hex 3E8 means 1000 bytes. A
        /// reply that is not an ACK returns false and leaves fileNotFound unset.
        /// </summary>
        private bool ReplyForDataFileUploadCommand1IsOk(byte[] commandReply, ref UInt32 fileSizeInByte, ref bool fileNotFound)
        {
            if (commandReply[0] == cACK && commandReply[3] == POSITIVE_RESPONSE)
            {
                byte[] fileSizeBytes = new byte[c8ByteAscii];//To store file size byte from the commandReply in AscII
                Array.Copy(commandReply, MESSAGE_BODY_START_INDEX, fileSizeBytes, 0, c8ByteAscii);
                fileSizeInByte = (UInt32)Int64.Parse(ASCIIEncoding.ASCII.GetString(fileSizeBytes), System.Globalization.NumberStyles.HexNumber);
                return true;
            }
            else if (commandReply[0] == cACK && commandReply[3] == NEGATIVE_RESPONSE)
            { 
                PlcCommunicationResourceId mlResourceId = HandleNGReplyForCommand(commandReply);

                if (mlResourceId == PlcCommunicationResourceId.INVALID_FILE_NAME)
                {
                    fileNotFound = true;

                    MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("FILE_ERROR_0", "File {0} does not exist."), string.Empty),
                                    messageBoxTitile,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                return false;
            }
            return false;
        }
        
        /// <summary>
        /// In a chunk reply byte 3 is accepted as '1' or '0' and copied back as the continuation.
        /// The data length is three hex digits at byte 4, so "100" means 256 bytes, and the data
        /// itself starts at byte 7.
        /// </summary>
        private bool ReplyForDataFileUploadCommand2IsOk(byte[] commandReply, ref byte continuation, ref byte[] dataFile, ref bool fileNotFound)
        {
            bool NoError = false;
            if (commandReply[0] == cACK && (commandReply[3] == (byte)'1' || commandReply[3] == (byte)'0'))
            {
                int index = MESSAGE_BODY_START_INDEX; //4

                int noOfBytes2Read = 0;

                continuation = commandReply[3];

                byte[] numByte = new byte[c3ByteAscii];
                Array.Copy(commandReply, index, numByte, 0, c3ByteAscii);
                noOfBytes2Read = (int)Int64.Parse(ASCIIEncoding.ASCII.GetString(numByte), System.Globalization.NumberStyles.HexNumber); //How many bytes we read from PLC.

                index = 7;
                dataFile = new byte[noOfBytes2Read];
                Array.Copy(commandReply, index, dataFile, 0, noOfBytes2Read);
                NoError = true;
            }
            else if (commandReply[0] == cACK && commandReply[3] == NEGATIVE_RESPONSE)
            {
                var mlString = HandleNGReplyForCommand(commandReply);

                if (mlString == PlcCommunicationResourceId.INVALID_FILE_NAME)
                {
                    fileNotFound = true;

                    MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("FILE_ERROR_0", "File {0} does not exist."), string.Empty),
                                    messageBoxTitile,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
 
                }
                NoError = false;
            }

            return NoError;
        }

        #endregion

        #region -> DeleteFolderAndFiles

        /// <summary>
        /// Depth-first delete of one listing. Each subfolder is listed, emptied by a recursive call
        /// and then deleted itself, and each file is deleted directly after its running number is
        /// reported. A failed reopen for a subfolder marks it failed and continues; a null listing
        /// or false from a nested call stops everything. The connection is closed on exit.
        /// </summary>
        private bool DeleteFolder(ISDCardDataSettings dataSettings, List<IFileSystemInformation> listOfSubFoldersAndFiles)
        {
            try
            {

                foreach (IFileSystemInformation dataFileInfo in listOfSubFoldersAndFiles)
                {
                    if (dataFileInfo is FolderInformation)
                    {
                        FolderInformation deleteFolderInfo = dataFileInfo as FolderInformation;
                        SDCardDataSettings cardSettings = new SDCardDataSettings(deleteFolderInfo.FileFullPath, EnumFileOperation.LoadDirectories, EnumSDCardDataOperation.GetFolderFileList);
                        if (m_connection.GetConnectionStatus != ConnectionStatus.Connected)
                        {
                            if (!m_connection.Open(false))
                            {
                                dataSettings.FileFailedCount++;
                                dataSettings.ListFailedFolderFiles.Add(dataFileInfo.FileFullPath);
                                continue;
                            }
                        }
                        ISDCardDataSettings settings = GetFolderAndFileList(cardSettings);
                        if (settings == null)
                        {
                            return false;
                        }

                        if (!DeleteFolder(dataSettings, settings.ListFoldersFiles))
                        {
                            return false;
                        }

                        if (!DeleteFile(dataSettings, dataFileInfo as FileSystemInformation))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (DataFileManagerFileCountChangedEvent != null)
                        {
                            DataFileManagerFileCountChangedEvent(++fileUploadDeletCount);
                        }
                        if (!DeleteFile(dataSettings, dataFileInfo as FileInformation))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            finally
            {
                m_connection.Close();
            }
        }

        /// <summary>
        /// Sends F C with the entry's path and reads one reply. Returns false, stopping the caller,
        /// on a failed reopen, a short write, no reply, or a refusal flagged through
        /// isWriteProtected. A refusal without that flag, and any exception, count as failures for
        /// files and return true. FileDeletionSucess is set for folders and files alike, while the
        /// counts change only for FileInformation.
        /// </summary>
        private bool DeleteFile(ISDCardDataSettings dataSettings, FileSystemInformation dataFileInfo)
        {
            try
            {
                if (m_connection.GetConnectionStatus != ConnectionStatus.Connected)
                {
                    if (!m_connection.Open(false))
                    {
                        return false;
                    }
                }

                byte[] requestOfFileUpload = new byte[4018];

                requestOfFileUpload = RequestCommnad1ForDataFileDeletion(dataFileInfo);

                int i = requestOfFileUpload.Length;

                // A short write is counted for any entry type, unlike the other failure paths
                // here.
                if (m_connection.Write(requestOfFileUpload, i) != i)
                {
                    dataSettings.FileFailedCount++;
                    dataSettings.ListFailedFolderFiles.Add(dataFileInfo.FileFullPath);

                    return false;
                }

                byte[] replyBuffer = new byte[TransferReplySize];

                int numBytesRead = GetReplyFromPLC(ref replyBuffer, TransferReplySize, 500);

                if (numBytesRead == -1)
                {

                    if (dataFileInfo is FileInformation)
                    {
                        dataSettings.FileFailedCount++;
                        dataSettings.ListFailedFolderFiles.Add(dataFileInfo.FileFullPath);
                    }

                    return false;
                }

                bool isWriteProtected = false;

                bool replyOfDeleteRequest = ReplyForDataFileDeleteCommand1IsOk(replyBuffer, ref isWriteProtected, dataFileInfo.FileFullPath);

                if (replyOfDeleteRequest)
                {
                 
                    if (dataFileInfo is FileInformation)
                    {
                        dataSettings.FileSucessCount++;
                        dataSettings.ListOfSucessFolderFiles.Add(dataFileInfo.FileFullPath);
                    }
                    dataFileInfo.FileDeletionSucess = true;
                }
                else
                {
                    if (isWriteProtected)
                    {
                        return false;
                    }
                    if (dataFileInfo is FileInformation)
                    {
                        dataSettings.FileFailedCount++;
                        dataSettings.ListFailedFolderFiles.Add(dataFileInfo.FileFullPath);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, string.Empty, ErrorType.Exception));
                if (dataFileInfo is FileInformation)
                {
                    dataSettings.FileFailedCount++;
                    dataSettings.ListFailedFolderFiles.Add(dataFileInfo.FileFullPath);
                }
            }
            finally
            {
                m_connection.Close();
            }
            return true;
        }

        /// <summary>
        /// Delete is a single exchange, so the discontinue byte is DISCONTINUE from the start; the
        /// rest of the frame matches upload command 1, with the pair F C.
        /// </summary>
        private byte[] RequestCommnad1ForDataFileDeletion(IFileSystemInformation dataFile)
        {
            List<byte> commandBytes = new List<byte>();

            byte[] deviceNumAsciiBytes = Encoding.ASCII.GetBytes(string.Format("{0:X02}", GetDeviceNumber()));

            commandBytes.Add(cENQ);                                  //ENQ [0]
            commandBytes.AddRange(deviceNumAsciiBytes);//Device Number[1|2]
            commandBytes.Add(DISCONTINUE);                                     // Discontinue key [3]

            commandBytes.Add(cF);   //F[4]
            commandBytes.Add(cC);   //C[5]

            byte[] fileFulllPathLengthBytes = Encoding.Default.GetBytes(dataFile.FileFullPath);                 // file full path Byte Length[6,7,8]
            byte[] fileFulllPathLengthHex = Encoding.Default.GetBytes(string.Format("{0:X03}", (fileFulllPathLengthBytes.Length + 1)));

            commandBytes.AddRange(fileFulllPathLengthHex);
            foreach (byte strByte in fileFulllPathLengthBytes)
                commandBytes.Add(strByte);


            commandBytes.Add(0x00);

            char[] bccBytes = string.Format("{0:X02}", CalculateBCC(commandBytes.ToArray())).ToCharArray();

            commandBytes.Add((byte)bccBytes[0]);
            commandBytes.Add((byte)bccBytes[1]);
            commandBytes.Add(eCR);

            return commandBytes.ToArray();
        }

        /// <summary>
        /// Both the write-protect code and the name error set isWriteProtected, so either one makes
        /// DeleteFile stop the whole run after the user sees its message. Other negative codes
        /// return false with the flag clear, which DeleteFile counts as a failure of that single
        /// entry.
        /// </summary>
        private bool ReplyForDataFileDeleteCommand1IsOk(byte[] commandReply, ref bool isWriteProtected, string filePath)
        {
            bool okReply = false;

            if (commandReply[0] == cACK && commandReply[3] == POSITIVE_RESPONSE)
            {
                return true;
            }
            else if (commandReply[0] == cACK && commandReply[3] == NEGATIVE_RESPONSE)
            {
                //Error Case.
                PlcCommunicationResourceId mlString = HandleNGReplyForCommand(commandReply);

                if (mlString == PlcCommunicationResourceId.WRITE_PROTECTED_MODE_ON_SD_CARD)
                {
                    isWriteProtected = true;


                    string messageBoxTitile = XMLResourceManager.Default.GetMLString("DATA_FILE_MANAGER_0", "Data File Manager");
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("THE_SD_MEMORY_CARD_IS_WRITE_PR_0", "The SD memory card is write protected."),
                                    messageBoxTitile,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                else if (mlString == PlcCommunicationResourceId.INVALID_FILE_NAME)
                {
                    isWriteProtected = true;


                    string messageBoxTitile = XMLResourceManager.Default.GetMLString("DATA_FILE_MANAGER_0", "Data File Manager");
                    MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("{0}_DOES_NOT_EXIST._0", "{0} does not exist."), filePath),
                                    messageBoxTitile,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }

                okReply = false;
            }
            return okReply;
        }

        #endregion -> --------------------



        #region -> Format Formats

        /// <summary>
        /// Format request: ENQ, device number, DISCONTINUE, the pair F F, BCC and CR, with no body.
        /// </summary>
        private byte[] RequestCommnad1ForSDCardFormat()
        {
            List<byte> commandBytes = new List<byte>();

            byte[] deviceNumAsciiBytes = Encoding.ASCII.GetBytes(string.Format("{0:X02}", GetDeviceNumber()));

            commandBytes.Add(cENQ);                                  //ENQ [0]
            commandBytes.AddRange(deviceNumAsciiBytes);              //Device Number[1|2]
            commandBytes.Add(DISCONTINUE);                           // Discontinue key [3]

            commandBytes.Add(cF);   //F[4]
            commandBytes.Add(cF);   //F[5]

            char[] bccBytes = string.Format("{0:X02}", CalculateBCC(commandBytes.ToArray())).ToCharArray();

            commandBytes.Add((byte)bccBytes[0]);
            commandBytes.Add((byte)bccBytes[1]);
            commandBytes.Add(eCR);

            return commandBytes.ToArray();
        }

        /// <summary>
        /// Returns true for a positive ACK. A negative ACK returns false, with a message shown only
        /// for the write-protect code.
        /// </summary>
        private bool HandleReplyOfRequestCommnad1ForSDCardFormat(byte[] commandReply)
        {
            bool okReply = true;

            if (commandReply[0] == cACK && commandReply[3] == POSITIVE_RESPONSE)
            {
                okReply = true;
            }
            else if (commandReply[0] == cACK && commandReply[3] == NEGATIVE_RESPONSE)
            {
                //Error Case.
                PlcCommunicationResourceId mlString = HandleNGReplyForCommand(commandReply);

                if (mlString == PlcCommunicationResourceId.WRITE_PROTECTED_MODE_ON_SD_CARD)
                {
                    string messageBoxTitile = XMLResourceManager.Default.GetMLString("DATA_FILE_MANAGER_0", "Data File Manager");
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("THE_SD_MEMORY_CARD_IS_WRITE_PR_0", "The SD memory card is write protected."),
                                    messageBoxTitile,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                okReply = false;
            }

            return okReply;
        }

        /// <summary>
        /// Creates a one-second System.Timers.Timer. Its Elapsed handler runs on a thread-pool
        /// thread, separate from the polling loop in FormatSDCard.
        /// </summary>
        private void StartDeviceAddressMonitoring()
        {
            formatTimer = new System.Timers.Timer(1000);
            formatTimer.Elapsed += new ElapsedEventHandler(formatTimer_Elapsed);

            formatTimer.Start();
        }

        /// <summary>
        /// The handler checks before adding, so the timeout fires on tick 301: after 300 ticks the
        /// counter reaches 300000, and the next tick sees it and sets FORMAT_ERR.
        /// </summary>
        private void formatTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (currnetInterval >= maxTimeIntervalForFormat)
            {
                formatTimer.Stop();
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog("[After 5 min] formatingIsInProgress set to Falase", "Info", ErrorType.Developer));
                formatingIsInProgress = false;
                cardFormatState = SDCardFormatState.FORMAT_ERR;
                return;
            }

            currnetInterval = currnetInterval + 1000;
        }

        #endregion
        /// <summary>
        /// Reads one word of operand D8195 and maps it: 0x0010 is format in progress, 0x0020
        /// file-loss check in progress, 0x0040 complete, and 0x0041 or more an error. Any other
        /// value, such as 0 or 0x0030, and a failed read, keep the previous cardFormatState, so
        /// polling goes on from the last known state.
        /// </summary>
        public override SDCardFormatState GetSDCardFormatState()
        {
            MonitorOperand monitorOperand = new MonitorOperand("D8195");

            List<UInt16> list16ByteWord = new List<UInt16>();

            if (ReadNWordOperand(monitorOperand, 1, list16ByteWord))
            {
                UInt16 resultWord = list16ByteWord[0];

                if (resultWord == 0x0010)
                {
                    cardFormatState = SDCardFormatState.FORMAT_INPROGRESS;
                }
                else if (resultWord == 0x0020) 
                {
                    cardFormatState = SDCardFormatState.FILELOSS_CHECK_INPROGRESS;
                }
                else if (resultWord == 0x0040)
                {
                    cardFormatState = SDCardFormatState.FORMAT_COMP;
                }
                else if (resultWord >= 0x0041)
                {
                    cardFormatState = SDCardFormatState.FORMAT_ERR;
                }
            }

            return cardFormatState;
        }

        /// <summary>
        /// True only when byte 19 of the given reply is the ASCII character '1'; the buffer must
        /// hold at least 20 bytes.
        /// </summary>
        public override bool IsRemoteIOSlave(byte[] replyBuffer)
        {
            bool isRIOPLCConnected = false;
            if (replyBuffer[19] == (byte)'1')
            {
                isRIOPLCConnected = true;
            }
            else 
            {
                isRIOPLCConnected = false;
            }
            return isRIOPLCConnected;
        }
        
        /// <summary>
        /// Counts files, not folders, across the selection and every nested folder on the card,
        /// adding each file's full path to listOfFiles in visit order. Folder contents come from
        /// fresh listings, so the connection is reopened before each one. Returns false if any
        /// reopen or listing fails, leaving fileCount and listOfFiles partly filled.
        /// </summary>
        private bool GetTotalFileCount(List<IFileSystemInformation> selectedFiles, ref int fileCount, List<string> listOfFiles)
        {
            try
            {
                SDCardDataSettings dataSettings = new SDCardDataSettings();
                dataSettings.CardReadeWriteOptions = EnumSDCardDataOperation.UploadDataFile;
                foreach (IFileSystemInformation dataFileInfo in selectedFiles)
                {
                    if (dataFileInfo is FolderInformation)
                    {
                        FolderInformation uploadFolderInfo = dataFileInfo as FolderInformation;
                        SDCardDataSettings cardSettings = new SDCardDataSettings(uploadFolderInfo.FileFullPath, EnumFileOperation.LoadDirectories, EnumSDCardDataOperation.GetFolderFileList);
                        if (m_connection.GetConnectionStatus != ConnectionStatus.Connected)
                        {
                            if (!m_connection.Open(false))
                            {
                                return false;
                            }
                        }
                        ISDCardDataSettings settings = GetFolderAndFileList(cardSettings);
                        if (settings == null)
                        {
                            return false;
                        }
                        if (!TraverseFolders(dataSettings, settings.ListFoldersFiles, ref fileCount, listOfFiles))
                        {
                            return false;
                        }
                    }

                    else if (dataFileInfo is FileInformation)
                    {
                        fileCount += 1;
                        listOfFiles.Add(dataFileInfo.FileFullPath);
                    }
                }
                return true;
            }
            finally
            {
                m_connection.Close();
            }
        }
        
        /// <summary>
        /// Recursive step of the count, applying the same rules to one listing: a tree with two
        /// top-level files and three in a subfolder gives 5.
        /// </summary>
        private bool TraverseFolders(ISDCardDataSettings dataSettings, List<IFileSystemInformation> listOfSubFoldersAndFiles,ref int fileCount, List<string> listOfFiles)
        {
            try
            {
                foreach (IFileSystemInformation dataFileInfo in listOfSubFoldersAndFiles)
                {
                    if (dataFileInfo is FolderInformation)
                    {
                        FolderInformation uploadFolderInfo = dataFileInfo as FolderInformation;
                        SDCardDataSettings cardSettings = new SDCardDataSettings(uploadFolderInfo.FileFullPath, EnumFileOperation.LoadDirectories, EnumSDCardDataOperation.GetFolderFileList);
                        if (m_connection.GetConnectionStatus != ConnectionStatus.Connected)
                        {
                            if (!m_connection.Open(false))
                            {
                                return false;
                            }
                        }
                        ISDCardDataSettings settings = GetFolderAndFileList(cardSettings);
                        if (settings == null)
                        {
                            return false;
                        }
                        if (!TraverseFolders(dataSettings, settings.ListFoldersFiles, ref fileCount, listOfFiles))
                        {
                            return false;
                        }
                    }
                    else if (dataFileInfo is FileInformation)
                    {
                        fileCount += 1;
                        listOfFiles.Add(dataFileInfo.FileFullPath);
                    }
                }
                return true;
            }
            finally
            {
                m_connection.Close();
            }
        }

        /// <summary>
        /// Reads the two ASCII error digits at bytes 4 and 5 of a negative reply: 04 is a
        /// processing error, 22 a name error, 23 no card, and 25 write protected. Every other code
        /// is also reported as INVALID_FILE_NAME, so callers that react to that id show their
        /// not-found message for unknown errors too. Declared new, so it hides the base method for
        /// calls made through this class.
        /// </summary>
        private new PlcCommunicationResourceId HandleNGReplyForCommand(byte[] commandReply)
        {
            if (commandReply[4] == (byte)'0' && commandReply[5] == (byte)'4')  //04 Error
            {
                //Processing Error.
                return PlcCommunicationResourceId.PROCESSING_ERROR;
            }
            else if (commandReply[4] == (byte)'2' && commandReply[5] == (byte)'2') //22 Error
            {
                //Unidentified request. The request is different from 0,1,2,
                return PlcCommunicationResourceId.INVALID_FILE_NAME;
            }
            else if (commandReply[4] == (byte)'2' && commandReply[5] == (byte)'3') //23 Error
            {
                //No SD memory card.
                return PlcCommunicationResourceId.SD_MEMORY_CARD_NOT_INSERTED;
            }
            else if (commandReply[4] == (byte)'2' && commandReply[5] == (byte)'5') //25 Error
            {
                return PlcCommunicationResourceId.WRITE_PROTECTED_MODE_ON_SD_CARD;
            }
            else
            {
                return PlcCommunicationResourceId.INVALID_FILE_NAME;
            }
        }

    }
}
