/*
 * Unpacks a project archive (ZNV, or ZNV data pulled out of a ZNX) into the project folder during
 * upload, and decides whether a project's stored version can be opened, must be converted or must
 * be re-saved. ReadAllFilesFromZNVFILE finds an archive on the memory card and passes it to
 * ReadZNVFilesByPath. That method walks the archive's entry headers, reports each file through
 * ShowListView and ShowProgess, and shares the offsetPos and currentOffsetPos progress fields. For
 * non-Linux archives it then copies the sound, picture, web page, movie list and recipe folders
 * across. ReadVersionForNV4 builds a version string from a decrypted t2f header;
 * IsPN4fileEncryptedOrNot and ProcessAfterCompareVersion consume it, the latter setting flags on
 * Default. The Check... methods accept older NV2 and NV3 projects only for listed OI types and
 * two-part version numbers.
 */
namespace WindOINV3
{
    using DevComponents.DotNetBar;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;
    using WindLDR;
    using WindLDR.Globals;
    using WindLDR.Globals.Constants;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.HelperClasses;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.MessageHandler;
    using WindLDR.UserControls;
    using WindOINV3.Common.Enums;
    using static WindOINV3.Common.Enums.WNVManagerConstants;
    using WindOINV3.Common.HelperClasses;
    using WindOINV3.Common.MinorVersionUpgrades;
    using WindOINV3.Common.MultiOIType;
    using WindOINV3.DeviceCommunication;
    using WindOINV3.Drawing;
    using WindOINV3.Drawing.Interfaces;
    using WindOINV3.GlobalLibrary;
    using WindOINV3.GlobalLibrary.WNVGlobalHelper;
    using WindOINV3.PictureManager;
    using WindOINV3.Serialization;
    using WindOINV4.NV4Converter;
    using WindOINV4.WebPageEditor;
    
    
    public partial class WNVManager
    {
        
        #region Public Methods

        /// <summary>
        /// Reads the znv file and extracts its files into the project folder.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>success or failed</returns>
        public bool ReadZNVFilesByPath(string path, CDC.CommunicationCDC commCDC, bool isLinuxZNV = false)
        {
            // Starts true and is cleared by a failed path check, a checksum mismatch or an
            // exception. An archive header reporting zero entries makes the progress division
            // below throw, and the catch then turns that into a false result.
            bool success = true;

            // Declared outside the try so the finally block can close the stream and reader even
            // when opening or reading throws.
            Stream fileIn = null;

            BinaryReaderEx FileReader = null;

            string sExt;

            // Decided before the try: a ZNX path has its ZNV data extracted into a stream, while
            // any other path is opened directly as the archive.
            bool isFileZNX = IsZNXFile(path);

            try
            {
                string szTargetFilePath = string.Empty;

                // For a non-Linux archive, the memory-card folder is remembered for the folder
                // copies after the entry loop. "WNV3" is also appended to commCDC.m_sProjectPath,
                // and that change stays on commCDC after the method returns. A header version of 2
                // can still switch isLinuxZNV on later, and that skips those copies.
                if (!isLinuxZNV)
                {
                    szTargetFilePath = commCDC.CFDrive + commCDC.CFAccessFolder;

                    commCDC.m_sProjectPath += "WNV3";
                }

                fileIn = isFileZNX ? ExtractZNVDataFromZNX(path) : new FileStream(path, FileMode.Open);

                FileReader = new BinaryReaderEx(fileIn);

                if (FileReader != null)
                {
                    // The current OI type and model are set before any entry is read. For an FT1A
                    // Touch upload the type is forced to ST06H, with the model taken from the
                    // connection's type id: 50 or 114 gives 0x22, 48 or 112 gives 0x20, and any
                    // other id gives 0. Otherwise the connection's own type and id are used.
                    if (WindLDR.Globals.Functions.GlobalFunctions.IsUploadFromFT1ATouch)
                    {
                        CDC.eOIType defaultOIType = CDC.eOIType.OIT_ST06H;
                        ushort defaultOIModelId = 0;

                        if (commCDC.m_unOITypeID == 50 || commCDC.m_unOITypeID == 114)
                        {
                            defaultOIModelId = 0x22;
                        }
                        else if (commCDC.m_unOITypeID == 48 || commCDC.m_unOITypeID == 112)
                        {
                            defaultOIModelId = 0x20;
                        }

                        WindOINV3.ProjectDB.ConfigurationDataBase.Default.SetCurrentOITypeAndModelForUpload(defaultOIType, defaultOIModelId);
                    }
                    else
                    {
                        WindOINV3.ProjectDB.ConfigurationDataBase.Default.SetCurrentOITypeAndModelForUpload(commCDC.m_eOIType, commCDC.m_unOITypeID);
                    }

                    if (success)
                    {
                        var fileSize = fileIn.Length;
                        // Archive header as read here: offset 2 holds a short project NV version,
                        // offset 4 a reserved short, offset 6 a one-byte OI type series, offset 8
                        // a short entry count, and offset 10 a short that is skipped.
                        fileIn.Seek(2, SeekOrigin.Begin);

                        var projectNVVersion = FileReader.ReadShort();   //0x02
                        FileReader.ReadShort();                          //0x04  Reserved2                 

                        var oiTypeSeriel = FileReader.ReadByte();

                        fileIn.Seek(8, SeekOrigin.Begin);
                        var totalNumberOfFile = FileReader.ReadShort();
                        FileReader.ReadShort();

                        // Entry headers begin at 0x40. A header version of 2 moves them to 0x50
                        // and marks the archive as the Linux kind whatever the caller passed,
                        // which enables logo handling and skips the memory-card folder copies
                        // after the loop.
                        ulong dwFileHeaderOffset = 0x40; //64

                        if (projectNVVersion == 0x2)
                        {
                            dwFileHeaderOffset += 0x10; //16
                            isLinuxZNV = true;
                        }

                        ulong dwFileOffset = dwFileHeaderOffset;

                        string fileName = string.Empty;

                        uint _dwChecksum = 0;
                        short _wNameLength;
                        char[] tmpname = null;
                        ulong _dwLength = 0;

                        // The project folder must exist before any entry is written into it;
                        // CreateDirectory does nothing if it already exists.
                        System.IO.Directory.CreateDirectory(commCDC.m_sProjectPath);
                        // The progress step is 100 divided by the entry count using integer
                        // division: for example, 8 entries give 12 and 3 entries give 33, while
                        // more than 100 entries give 0.
                        offsetPos = 0;

                        this.currentOffsetPos = System.Convert.ToInt16(100 / totalNumberOfFile);
                        // Declared outside the loop, so a value set by a t2f entry carries over to
                        // every later entry until another t2f entry resets it; entries that come
                        // before the t2f see false.
                        var isEncrypted = false;

                        for (short wFileID = 0; wFileID < totalNumberOfFile; wFileID++)
                        {
                            fileName = string.Empty;
                            byte[] _pbData = null;

                            // Each entry header is five uints (skipped, data length, checksum,
                            // skipped, skipped) followed by a status short and a name-length
                            // short, 24 bytes in all. The offset advance below adds exactly those
                            // 24 bytes.
                            fileIn.Seek((long)dwFileOffset, System.IO.SeekOrigin.Begin);

                            FileReader.ReadUInt();
                            _dwLength = FileReader.ReadUInt();
                            _dwChecksum = FileReader.ReadUInt();
                            FileReader.ReadUInt();
                            FileReader.ReadUInt();

                            FileReader.ReadShort();                 //Status   x  
                            _wNameLength = FileReader.ReadShort();  //NameSize x


                            // The name field can be padded: copying stops at the first zero char,
                            // so a 12-char field holding "abc.p2f" followed by zeros yields
                            // "abc.p2f".
                            tmpname = new char[_wNameLength];
                            FileReader.Read(tmpname, 0, _wNameLength);

                            for (short i = 0; i < _wNameLength; i++)
                            {
                                if (tmpname[i] == 0)
                                {
                                    break;
                                }
                                fileName += tmpname[i].ToString();
                            }

                            // The extension is compared in lower case. Names are lowercased except
                            // for .f2f entries, which keep the case of their base name; for
                            // example "Font.F2F" becomes "Font.f2f".
                            sExt = System.IO.Path.GetExtension(fileName).ToLowerInvariant();

                            if (!sExt.Equals(".f2f"))
                            {
                                fileName = fileName.ToLowerInvariant();
                            }
                            else
                            {
                                fileName = System.IO.Path.GetFileNameWithoutExtension(fileName) + sExt; //file are case sensitive
                            }

                            // Entries are renamed on extract. .cod, .cmt, .mqt, .eip and .bac
                            // entries become "project" plus the extension. Every other entry
                            // except .o2f, .m2f, .f2f and the logo files takes the project name,
                            // so "old.p2f" in project "Line1" becomes "Line1.p2f".
                            if (sExt.Equals(".cod", System.StringComparison.InvariantCultureIgnoreCase))
                            {
                                fileName = "project.cod";
                            }
                            else if (sExt.Equals(".cmt", System.StringComparison.InvariantCultureIgnoreCase))
                            {
                                fileName = "project.cmt";
                            }
                            else if (sExt.Equals(".mqt", System.StringComparison.InvariantCultureIgnoreCase))
                            {
                                fileName = "PROJECT".ToLowerInvariant() + ".mqt";
                            }
                            else if (sExt.Equals(".eip", System.StringComparison.InvariantCultureIgnoreCase))
                            {
                                fileName = "PROJECT".ToLowerInvariant() + ".eip";
                            }
                            else if (sExt.Equals(".bac", System.StringComparison.InvariantCultureIgnoreCase))
                            {
                                fileName = "PROJECT".ToLowerInvariant() + ".bac";
                            }
                            else if (!sExt.Equals(".o2f") &&
                                !sExt.Equals(".m2f") &&
                                !sExt.Equals(".f2f") &&
                                !fileName.Contains("logo.ini") &&
                                !fileName.Contains("logo.ppm"))
                            {
                                fileName = commCDC.m_sProjectName + sExt;
                            }


                            // The data is read even for entries that are skipped below. The buffer
                            // size comes straight from the header's length field.
                            _pbData = new byte[_dwLength];
                            FileReader.Read(_pbData, 0, (int)_dwLength);

                            // Next entry offset = 24 header bytes + name length + data length. For
                            // example, a 16-char name with 1000 data bytes moves the offset on by
                            // 1040 bytes.
                            dwFileOffset += (ulong)((24) + _wNameLength + (int)_dwLength);

                            // .bin and .g2f entries are never written out. logo.ini and logo.ppm
                            // are written only for a Linux-kind archive.
                            if (!sExt.Equals(".bin") && !sExt.Equals(".g2f"))
                            {
                                if (isLinuxZNV || (!fileName.Contains("logo.ini") && !fileName.Contains("logo.ppm")))
                                {
                                    string fileDownloadStatusMsg = string.Empty;
                                    fileDownloadStatusMsg = XMLResourceManager.Default.GetMLString("WNV_DOWNLOADING_THE_FILE_50");
                                    fileDownloadStatusMsg += " ";
                                    fileDownloadStatusMsg += fileName;
                                    fileDownloadStatusMsg += "...";

                                    this.ShowListView(fileDownloadStatusMsg, XMLResourceManager.Default.GetMLString("WNV_IN_PROGRESS_50"), false);

                                    this.ShowProgess(this.UpdateProgress());

                                    // Logo files go into the start-logo folder, which is created
                                    // if missing. All other entries go under the project path.
                                    if (fileName.Contains("logo.ini") || fileName.Contains("logo.ppm"))
                                    {
                                        string startLogoFolderPath = WindOINV3.CDC.Helper.GetStartLogoFolderPath(commCDC.m_sProjectPath);
                                        if (!Directory.Exists(startLogoFolderPath))
                                        {
                                            Directory.CreateDirectory(startLogoFolderPath);
                                        }
                                        fileName = startLogoFolderPath + Path.GetFileName(fileName);
                                    }
                                    else
                                    {
                                        // IsPathInsideFolder rejects names such as "..\x.o2f" that
                                        // resolve outside the project folder. A rejection marks
                                        // the row as failed and ends the loop with false.
                                        fileName = commCDC.m_sProjectPath + "\\" + fileName;

                                        if (!IsPathInsideFolder(commCDC.m_sProjectPath, fileName))
                                        {
                                            this.ShowListView(fileDownloadStatusMsg, XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);

                                            success = false;
                                            break;
                                        }
                                    }


                                    // FileMode.Create truncates any existing file of the same
                                    // name. The row is marked OK here, before the checksum check
                                    // and decryption run.
                                    BinaryWriterEx FileWriter = new BinaryWriterEx(new FileStream(fileName, FileMode.Create, FileAccess.Write));

                                    if (FileWriter != null)
                                    {
                                        success = true;

                                        this.ShowListView(fileDownloadStatusMsg, XMLResourceManager.Default.GetMLString("WNV_OK_1_50"), true);
                                    }
                                    else
                                    {
                                        this.ShowListView(fileDownloadStatusMsg, XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), true);

                                        success = false;
                                        break;
                                    }

                                    #region Calculate Check Sum
                                    // The checksum is verified only when the current OI type is
                                    // Linux series. On a mismatch the row is marked failed, the
                                    // writer is closed before anything is written, the loop ends
                                    // with false, and the message box is shown on the form's
                                    // thread (through Invoke when called from another thread).
                                    if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
                                    {

                                        uint _dwFileChecksum = 0;

                                        _dwFileChecksum = CalculateChecksumFromByteArray(_pbData);

                                        if (_dwChecksum != _dwFileChecksum)
                                        {
                                            string checksumErrAlt = XMLResourceManager.Default.GetMLString("WNV_ONLINE_UPLOAD_CHECK_SUM_ERRMSG_50");
                                            string destFailedMessage = XMLResourceManager.Default.GetMLString("WNV_FAILED_50");
                                            ShowListView(fileDownloadStatusMsg, destFailedMessage, true);
                                            success = false;
                                            FileWriter.Close();

                                            if (this.mainForm.InvokeRequired)
                                            {
                                                this.mainForm.Invoke(new Action(() =>
                                                {
                                                    System.Windows.Forms.MessageBox.Show(this.mainForm, checksumErrAlt, "WindO/I-NV4", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                                                }));

                                                break;
                                            }

                                            System.Windows.Forms.MessageBox.Show(this.mainForm, checksumErrAlt, "WindO/I-NV4", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);

                                            break;

                                        }
                                    }
                                    #endregion //Calculate Check Sum

                                    // Decryption applies only when the current OI type uses online
                                    // encryption, and the archive header has version 2 or series
                                    // byte 2 or 3, and the extension is one of the seven listed.
                                    // The buffer is decrypted in place over its full length.
                                    if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOnlineEncryption())
                                    {
                                        if (projectNVVersion == 0x2 ||
                                            oiTypeSeriel == 0x2 || oiTypeSeriel == 0x3)
                                        {
                                            if (sExt.Equals(".p2f")
                                                || sExt.Equals(".t2f")
                                                || sExt.Equals(".q2f")
                                                || sExt.Equals(".mqt")
                                                || sExt.Equals(".bac")
                                                || sExt.Equals(".cod")
                                                || sExt.Equals(".cmt"))
                                            {
                                                WindLDR.Globals.HelperClasses.WNVEncryptionHelper.Decrypt(ref _pbData, 0, (int)_dwLength);
                                            }
                                        }
                                    }

                                    // The t2f header is read from the possibly decrypted data to
                                    // set isEncrypted, which requires a version of 3.1.0 or above.
                                    if (sExt.Equals(".t2f"))
                                    {
                                        using (MemoryStream tempStream = new MemoryStream(_pbData))
                                        {
                                            isEncrypted = IsPN4fileEncryptedOrNot(tempStream);
                                        }
                                    }

                                    // When the latest t2f showed 3.1.0 or above and the extension
                                    // is in encryptFileList, the data is re-encrypted with AES.
                                    // The list entry's third item is used as the AES argument,
                                    // except for .mqt, which uses 0. The length is then updated
                                    // because the encrypted output can differ in size.
                                    var index = WindOINV3.CDC.Helper.encryptFileList.FindIndex(f => sExt.ToLowerInvariant().Equals(f.Item1));
                                    if (isEncrypted && index >= 0)
                                    {
                                        _pbData = WindLDR.Globals.HelperClasses.WNVEncryptionHelper.AESEncrypt(_pbData, sExt == ".mqt" ? 0 : WindOINV3.CDC.Helper.encryptFileList[index].Item3);

                                        _dwLength = (ulong)_pbData.Length;
                                    }

                                    FileWriter.Write(_pbData, 0, (int)_dwLength);

                                    FileWriter.Close();

                                    if (isLinuxZNV)
                                    {
                                        // A logo.ppm from a Linux-kind archive is also saved
                                        // beside it as logo.bmp (24 bpp).
                                        if (fileName.Contains("logo.ppm"))
                                        {
                                            string read_ppmFilePath = Path.GetDirectoryName(fileName);
                                            string new_bmpFilePath = read_ppmFilePath + Path.DirectorySeparatorChar + "logo.bmp";
                                            System.Drawing.Bitmap edsBMP = WindOINV3.PictureManager.BitmapConverter.Read24bppBitmapFromPPM(fileName);
                                            edsBMP.Save(new_bmpFilePath, System.Drawing.Imaging.ImageFormat.Bmp);
                                            edsBMP.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Runs after the entry loop whether or not the loop ended early. Folders are
                    // copied from the memory card as follows: PICTURE goes to LIB, WEBPAGE goes to
                    // WEBPAGE (followed by ExtractInitialFiles), SOUND goes to SLIB, movie.lst
                    // goes to MLIB, and RECIPE files go to the project folder itself.
                    if (!isLinuxZNV)
                    {
                        string szTempFilePath;

                        string szOperatePath;
                        string szFilePath1 = szTargetFilePath + "\\SOUND";
                        string szFilePath2 = szTargetFilePath + "\\PICTURE";
                        string webPageFilesPath = WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator(szTargetFilePath + "\\WEBPAGE");
                        string szTargetFilePath1 = szTargetFilePath;

                        string szStoreFilePath1 = commCDC.m_sProjectPath + "\\SLIB";
                        string pictureLibrarayStoreFilePath = commCDC.m_sProjectPath + "\\LIB";
                        string movieListStoreFilePath = commCDC.m_sProjectPath + "\\MLIB";
                        string webPageStoreFilePath = WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator(commCDC.m_sProjectPath + "\\WEBPAGE");

                        Directory.CreateDirectory(szStoreFilePath1);
                        Directory.CreateDirectory(pictureLibrarayStoreFilePath);
                        Directory.CreateDirectory(movieListStoreFilePath);
                        Directory.CreateDirectory(webPageStoreFilePath);

                        if (Directory.Exists(szFilePath2))
                        {
                            foreach (string fileNamefilePath2 in Directory.GetFiles(szFilePath2 + @"\", "*.*"))
                            {
                                string fileSounceInfilePath21 = System.IO.Path.GetFullPath(fileNamefilePath2);
                                string fileDestInfilePath21 = pictureLibrarayStoreFilePath + @"\" + System.IO.Path.GetFileName(fileNamefilePath2);
                                // File.Copy without overwrite throws if the destination exists.
                                // The outer catch then reports failure and the method returns
                                // false.
                                File.Copy(fileSounceInfilePath21, fileDestInfilePath21);
                            }
                        }

                        if (Directory.Exists(webPageFilesPath))
                        {
                            WindOINV3.CDC.Helper.CopyFiles(webPageFilesPath, webPageStoreFilePath);
                            NV4WebPageEditor.ExtractInitialFiles(webPageStoreFilePath);
                        }


                        if (Directory.Exists(szFilePath1))
                        {
                            foreach (string fileNamefilePath1 in Directory.GetFiles(szFilePath1 + @"\", "*.*"))
                            {
                                string fileSounceInfilePath11 = System.IO.Path.GetFullPath(fileNamefilePath1);
                                string fileDestInfilePath11 = szStoreFilePath1 + @"\" + System.IO.Path.GetFileName(fileNamefilePath1);
                                File.Copy(fileSounceInfilePath11, fileDestInfilePath11);
                            }
                        }
                        szOperatePath = szTargetFilePath1 + "\\movie.lst";
                        if (File.Exists(szOperatePath))
                        {
                            szTempFilePath = movieListStoreFilePath + @"\" + System.IO.Path.GetFileName(szOperatePath);
                            File.Copy(szOperatePath, szTempFilePath);
                        }
                        // szFilePath1 is reused here for the RECIPE folder after the SOUND copy is
                        // done.
                        szFilePath1 = szTargetFilePath + "\\RECIPE";
                        if (Directory.Exists(szFilePath1))
                        {
                            string[] testNVFiles = Directory.GetFiles(szFilePath1);
                            string szTemp = string.Empty;

                            foreach (string sfile in testNVFiles)
                            {
                                szTemp = commCDC.m_sProjectPath + @"\" + System.IO.Path.GetFileName(sfile);
                                File.Copy(sfile, szTemp);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from opening, reading, writing or copying, shows its
                // message, adds a failed row and returns false. The finally block closes the
                // stream and the reader in either case.
                MessageBox.Show("Failed: " + ex.Message);
                this.ShowListView(XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), string.Empty, true);
                success = false;
            }
            finally
            {
                if (fileIn != null)
                {
                    fileIn.Close();
                }

                if (FileReader != null)
                {
                    FileReader.Close();
                }
            }

            return (success);
        }

        /// <summary>
        ///  Reads all files from znv file for copying ZNV files and current project to working directory
        /// </summary>
        /// <returns>success or failed</returns>
        public bool ReadAllFilesFromZNVFILE(CDC.CommunicationCDC commCDC)
        {
            bool success = true;

            // The archive is looked for in NVDATA under the memory-card access folder.
            string znvFileDirPath = commCDC.CFDrive + commCDC.CFAccessFolder + "\\NVDATA";

            if (System.IO.Directory.Exists(znvFileDirPath))
            {
                // Takes the first ZNV or ZNX file that the enumeration returns. If the folder is
                // missing or no such file exists, true is returned without reading anything.
                string znvFileName = Directory.EnumerateFiles(znvFileDirPath).FirstOrDefault(m => IsZNVFile(m) || IsZNXFile(m));
                if (!String.IsNullOrEmpty(znvFileName))
                {
                    success = ReadZNVFilesByPath(znvFileName, commCDC);
                }
            }

            return success;

        }

        public bool IsSoundFilesSetForExternalMemory()
        {
            // Returns true on the first sound setting saved to the external memory card; an empty
            // list gives false.
            CDC.SoundSettingsCDC soundSettingsCDC = Default.projectCDC.SoundSettingsCDC;

            for (int i = 0; i < soundSettingsCDC.SoundSettingsList.Count; i++)
            {
                if (soundSettingsCDC.SoundSettingsList[i].SaveTo == CDC.SaveTo.ExternalMemoryCard)
                {

                    return true;
                }
            }

            return false;
        }

        public bool IsWebPageFilesSetForExternalMemory()
        {
            // Looks up the Ethernet interface entry by its index. The result is true only when its
            // custom web server option is checked and the project has at least one web page.
            int ethernetInterfaceCDCIndex = WindOINV3.CDC.Helper.GetIndexForInterface(projectSettingCDC.CommunicationInterface.InterfaceBaseCDC,
                                                                                       CDC.eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET);

            var ethernetInterfaceCDC = (CDC.EthernetInterfaceCDC)projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[ethernetInterfaceCDCIndex];

            return (ethernetInterfaceCDC.CustomWebServerFunctionCommunication == CDC.eCheckState.E_CHECKED) && (Default.projectCDC.WebPageCDCList.Count() > 0);
        }

        public bool IsRecipeFilesSetForExternalMemory()
        {
            CDC.RecipeDataSettingCDC recipeSettings = Default.recipeSettingsCDC;
            // Only the first NoofBlock blocks are checked. A block counts only if it accesses the
            // external memory card and has at least one enabled channel.
            for (int i = 0; i < recipeSettings.NoofBlock; i++)
            {
                if (recipeSettings.RecipeBlockArray[i].AccessTo == CDC.eAccessTo.ExternalMemoryCard)
                {
                    for (int j = 0; j < recipeSettings.RecipeBlockArray[i].RecipeChannelArray.Count; j++)
                    {
                        if (recipeSettings.RecipeBlockArray[i].RecipeChannelArray[j].EnableStatus == CDC.eEnableStatus.E_ENABLE)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public bool IsPictureFilesSetForExternalMemory()
        {
            int pictureLibCount = WindOINV3.PictureManager.PictureManager.Default.PictureBrowserCDC.PictureLibCDCList.Count;
            int presentDirectoryPicLibraryCount = 0;
            int totalPicLibraryCount = 0;
            int i = 0;

            // Returns true on the first checked image in any picture library; libraries with no
            // references are passed over.
            for (i = 0; i < pictureLibCount; i++)
            {
                presentDirectoryPicLibraryCount = WindOINV3.PictureManager.PictureManager.Default.PictureBrowserCDC.PictureLibCDCList[i].PictureReferneceCDCList.Count;
                totalPicLibraryCount += presentDirectoryPicLibraryCount;
                for (int j = 0; j < presentDirectoryPicLibraryCount; j++)
                {
                    if (WindOINV3.PictureManager.PictureManager.Default.PictureBrowserCDC.PictureLibCDCList[i].PictureReferneceCDCList[j].ImageChecked)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public string GetUndoRedoManagerkey(DrawScreen currentScreen = null)
        {
            string keyForUndoRedo = string.Empty;

            // A null screen falls back to the active screen.
            if (null == currentScreen)
            {
                currentScreen = Default.ActiveScreen;
            }

            string screenTypeStr = currentScreen.GetComponent().Type;
            // The key is the screen number followed by its type string, so number 3 with type T
            // gives "3T".
            keyForUndoRedo = currentScreen.GetComponent().Number.ToString() + screenTypeStr;

            return keyForUndoRedo;
        }



        /// <summary>
        /// Converts the old version project.
        /// </summary>
        /// <param name="projectFilePath">The project file path.</param>
        /// <param name="oldProjectTemporaryFolderPath">The old project temporary folder path.</param>
        /// <returns>success or failed</returns>
        public bool ConvertOldVersionProject(string projectFilePath, string oldProjectTemporaryFolderPath, string oldVersion, bool isUpload, bool isToRefeshQat = true)
        {
            bool dialogresult = false;
            // Both flags are cleared first, so a failed or cancelled conversion leaves them false.
            oldProjectConverting = false;
            ProjectModified = false;

            try
            {
                // IsConvertingOldProject is set before Initialize and the version-up dialog run,
                // and the finally block clears it again. The dialog handler reports its outcome
                // through dialogresult by ref.
                WindLDR.Globals.Functions.GlobalFunctions.IsConvertingOldProject = true;
                this.Initialize();
                new WindOINV3.DialogEventHandlers.VersionUpProcessDialogHandlers(projectFilePath, oldProjectTemporaryFolderPath, oldVersion, isUpload, ref dialogresult);

                // For NV3 conversions the AlwaysON flag is cleared silently. Otherwise, when it is
                // set, a warning is shown first and the flag is then cleared.
                if (WindLDR.Globals.Functions.GlobalFunctions.IsConvertingOldProjectFromNV3)
                {
                    WNVHelperFunction.AlwaysONExistBeforeVersion0301 = false;
                }
                else if (WNVHelperFunction.AlwaysONExistBeforeVersion0301)
                {
                    System.Windows.Forms.MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_VERSIONUP_ALWAYSON_TO_FIXEDPERIOD_50"),
                                                            "WindO/I-NV4",
                                                            System.Windows.Forms.MessageBoxButtons.OK,
                                                            System.Windows.Forms.MessageBoxIcon.Warning);
                    WNVHelperFunction.AlwaysONExistBeforeVersion0301 = false;
                }

                if (dialogresult)
                {
                    // The last LoadProject argument is true unless the project comes from NV3.
                    CDC.OpenProjectResult success = this.LoadProject(this.mainForm, isUpload, isToRefeshQat,
                                                            !WindLDR.Globals.Functions.GlobalFunctions.IsConvertingOldProjectFromNV3);
                    switch (success)
                    {
                        case CDC.OpenProjectResult.CopyOpenProject: break;
                        // A project created from the old one is closed after its modify flags are
                        // reset.
                        case CDC.OpenProjectResult.CreateNewProjectFrom:
                            this.isNewProject = false;

                            ResetModifyFlags(false);

                            this.mainForm.CloseProject(CloseReason.UserClosing, true, false);
                            break;
                        // Every screen is marked modified so that SaveScreensData writes all of
                        // them in the new format; the message library, tag-save flag and
                        // after-save steps follow before oldProjectConverting is set.
                        case CDC.OpenProjectResult.OpenOldVersionProject:
                            foreach (WindOINV3.Drawing.Interfaces.IDrawScreen screen in WNVScreenEntityManager.Default.ScreenList.List)
                            {
                                screen.GetComponent().IsModified = true;
                            }
                            this.SaveScreensData(string.Empty);
                            this.SaveMessageLibraryDataFile(string.Empty, string.Empty);
                            this.isSaveTagFileSucceed = true;
                            this.AfterSavingProject();
                            this.oldProjectConverting = true;
                            if (WNVManager.Default.IsWNV4)
                            {
                                WNVManager.Default.IsFileNewForNV = true;
                            }

                            break;
                    }

                }
                else
                {
                    // A false dialog result closes the project.
                    Default.mainForm.CloseProject(CloseReason.UserClosing, true, false);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown. The method then returns whatever
                // dialogresult held when the exception was thrown.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(e.Message, e.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
            finally
            {
                // Resets the conversion state whatever the outcome. IsConvertingOldProjectFromNV3
                // is not cleared here.
                WindLDR.Globals.Functions.GlobalFunctions.IsConvertingOldProject = false;
                WindLDR.Globals.Functions.GlobalFunctions.IsConvertingOldProjectFromNV2 = false;
                Default.VersionUpProjectName = string.Empty;
            }
            return dialogresult;
        }

        #region OI Editor NV3

        /// <summary>
        /// Reads the version for nv4.
        /// </summary>
        /// <param name="tempFolderPath">The temp folder path.</param>
        /// <param name="projectName">Name of the project.</param>
        /// <returns>returns version</returns>
        public string ReadVersionForNV4(string tempFolderPath, string projectName)
        {
            string version = string.Empty;
            ProjectSO projectSO = new ProjectSO();
            // The file path is built as temp folder, then separator, then project name, then "."
            // and the extension returned by the project data query.
            string cFDataBasePath = WindOINV3.ProjectDB.ConfigurationDataBase.Default.ProjectData.QueryProjectdataFileExtn();

            // The t2f file is decrypted into memory, and its version is read from the stream start
            // and also stored in Default.VersionFromCDC.
            MemoryStream stream = WindOINV3.CDC.Helper.DecryptT2FFile(tempFolderPath + Path.DirectorySeparatorChar + projectName + "." + cFDataBasePath);

            version = this.ReadVersionForNV4(stream);
            stream.Close();
            Default.VersionFromCDC = version;

            return version;
        }

        #endregion //OI Editor NV3
        #endregion //Public Methods

        #region Private Methods

        private static bool IsPathInsideFolder(string folder, string path)
        {
            // The folder is given exactly one trailing separator, so "C:\P" does not match
            // "C:\P2\a". GetFullPath resolves "..", so "C:\P\WNV3\..\x.o2f" becomes "C:\P\x.o2f"
            // and fails the test. The comparison ignores case.
            string fullFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
        }

        private string ReadVersionForNV4(MemoryStream t2fFileStream)
        {
            string version = string.Empty;

            // Header byte offsets: 15 is major, 14 is minor, 13 is the project version, and 12 is
            // the reserve byte, which is appended as a fourth part when it is not zero.
            int bMajorCCPos = 15; //0x0F
            int bMinorCCPos = 14; //0x0E
            int bProjectVersionPos = 13; //0x0D
            int bReserve2Pos = 12; //0x0C            
            int headerReadSize = 22;//indicates size upto Reserve2

            const int neededNecayaVersion = 0;

            byte[] header = new byte[400];
            // Reads 22 bytes from the stream's current position into a zeroed 400-byte buffer, so
            // the caller must supply the stream positioned at the header.
            t2fFileStream.Read(header, 0, headerReadSize);

            if (Convert.ToDouble(header[bReserve2Pos]) == neededNecayaVersion)
            {
                version = Convert.ToString(header[bMajorCCPos]) + "." + Convert.ToString(header[bMinorCCPos]) + "." + Convert.ToString(header[bProjectVersionPos]);
            }
            else
            {
                version = Convert.ToString(header[bMajorCCPos]) + "." + Convert.ToString(header[bMinorCCPos]) + "." + Convert.ToString(header[bProjectVersionPos]) + "." + Convert.ToString(header[bReserve2Pos]);
            }

            return version;
        }

        public bool IsPN4fileEncryptedOrNot(System.IO.MemoryStream stream)
        {
            // Consumes the first 22 bytes of the stream. The result is true when CompareVersion
            // reports the read version as the same as or bigger than "3.1.0"; for example, "3.1.0"
            // gives true and "3.0.5" gives false.
            var readVersion = ReadVersionForNV4(stream);
            var versionCompareResult = WindOINV3.CDC.Helper.CompareVersion(readVersion, "3.1.0");
            return (versionCompareResult == VersionCompareResult.IsSame || versionCompareResult == VersionCompareResult.IsBigger);
        }

        public bool ProcessAfterCompareVersion(string versionInCDC, string versionInNV4)
        {
            bool finalResult = false;
            // The minor-version helper is initialised with the NV4 version before comparing, and
            // the Windows-1258 flag for Vietnamese is taken from it.
            CurrentMinorVersionUpgradeHelper.Instance.InitMinorVersionUpgradeHelper(versionInNV4);
            WindLDR.Globals.Functions.GlobalFunctions.IsUseWindows1258InsteadOfVietnameseUTF8 = CurrentMinorVersionUpgradeHelper.Instance.MinorVersionUpgradeHelper.IsForcedToUseWindows1258ForVietnamese();
            // The return value is true only for an older version that is not in the no-version-up
            // list. Every branch also sets the opening flags on Default.
            VersionCompareResult result = WindOINV3.CDC.Helper.CompareVersion(versionInCDC, versionInNV4);
            switch (result)
            {
                case VersionCompareResult.IsSame:
                    finalResult = false;
                    Default.IsProjectOpenable = true;
                    Default.IsNeedToSaveAllScreenAgain = false;
                    break;
                case VersionCompareResult.IsOnlyCCDifferent:
                    // The message has only an OK button. When OK is returned, the project is
                    // flagged as converted and new. A re-save of all screens is required when the
                    // CC part of the stored version is lower.
                    if (this.ShowDiffVersionMessage(versionInCDC) == System.Windows.Forms.DialogResult.OK)
                    {
                        finalResult = false;
                        Default.IsConverted = true;
                        Default.IsFileNewForNV = true;
                        Default.IsProjectOpenable = true;
                    }
                    VersionCompareResult compareCCRest = WindOINV3.CDC.Helper.CompareCCOfVersion(versionInCDC, versionInNV4);
                    Default.IsNeedToSaveAllScreenAgain = VersionCompareResult.IsLess.Equals(compareCCRest);
                    break;
                case VersionCompareResult.IsLess:
                    // Listed version pairs open after a message without a version-up. Any other
                    // older version returns true. Both paths flag the project as converted,
                    // openable and needing every screen saved again.
                    if (IsNoVersionUp(versionInCDC, versionInNV4))
                    {
                        if (this.ShowDiffVersionMessage(versionInCDC) == System.Windows.Forms.DialogResult.OK)
                        {
                            finalResult = false;
                            Default.IsFileNewForNV = true;
                        }
                    }
                    else
                    {
                        finalResult = true;
                    }
                    Default.IsConverted = true;
                    Default.IsProjectOpenable = true;
                    Default.IsNeedToSaveAllScreenAgain = true;
                    break;
                default:
                    // Any other comparison result, such as a newer stored version, shows a stop
                    // message and marks the project as not openable.
                    MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_VERSION_CHECK_IN_OPENING_PROJECT_FILE"),
                                                                        Path.GetFileName(Default.CurrentProjectFileName),
                                                                        versionInCDC.Substring(0, versionInCDC.Length)),
                                    XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Stop);
                    Default.IsProjectOpenable = false;
                    finalResult = false;
                    Default.IsNeedToSaveAllScreenAgain = false;
                    break;
            }
            return finalResult;
        }

        private DialogResult ShowDiffVersionMessage(string versionInCDC)
        {
            // Substring(0, Length) yields the whole version string for the message.
            return MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_DIFF_VERSION_CC_50"),
                                                                Path.GetFileName(Default.CurrentProjectFileName),
                                                                versionInCDC.Substring(0, versionInCDC.Length)),
                            XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
        }

        private bool IsNoVersionUp(string versionInCDC, string versionInNV4)
        {
            bool isNoVersionUp = false;
            List<NoVersionUpInfo> noVersionUpList = this.GetNoVersionUpList();

            // Only elements 0 and 1 of the formatted old and new versions are compared with each
            // list entry. Versions that format to fewer than two parts give false.
            var oldVersion = WindOINV3.CDC.Helper.FormatVersion(versionInCDC.Split('.'));
            var newVersion = WindOINV3.CDC.Helper.FormatVersion(versionInNV4.Split('.'));

            if (oldVersion.Count() > 1 && newVersion.Count() > 1)
            {
                foreach (NoVersionUpInfo temp in noVersionUpList)
                {
                    if ((temp.OldVersionAa == oldVersion[0]) &&
                        (temp.OldVersionBb == oldVersion[1]) &&
                        (temp.NewVersionAa == newVersion[0]) &&
                        (temp.NewVersionBb == newVersion[1]))
                    {
                        isNoVersionUp = true;
                        break;
                    }
                }
            }
            return isNoVersionUp;
        }

        private List<NoVersionUpInfo> GetNoVersionUpList()
        {
            // The version pairs are rebuilt on each call; each one is an old and new version
            // between which no version-up is done.
            return new List<NoVersionUpInfo>()
            {
                GetNoVersionUpInfo("1.5.0","1.6.0"),
                GetNoVersionUpInfo("1.15.0","1.16.0"),
                GetNoVersionUpInfo("1.16.0","2.0.0"),
                GetNoVersionUpInfo("1.15.0","2.0.0")
            };
        }

        private NoVersionUpInfo GetNoVersionUpInfo(string versionOld, string versionNew)
        {
            var oldVersion = WindOINV3.CDC.Helper.FormatVersion(versionOld.Split('.'));
            var newVersion = WindOINV3.CDC.Helper.FormatVersion(versionNew.Split('.'));
            NoVersionUpInfo info = new NoVersionUpInfo();

            // If either version formats to fewer than two parts, the info object is returned with
            // its defaults.
            if (oldVersion.Count() > 1 && newVersion.Count() > 1)
            {
                info.OldVersionAa = oldVersion[0];
                info.OldVersionBb = oldVersion[1];
                info.NewVersionAa = newVersion[0];
                info.NewVersionBb = newVersion[1];
            }

            return info;
        }



        /// <summary>
        /// Checks the old type of OI and version.
        /// </summary>
        /// <param name="tempFolderPath">The temp folder path.</param>
        /// <param name="projectName">Name of the project.</param>
        /// <returns>return is formatted the NV2</returns>
        public bool CheckOITypeAndVersion(string tempFolderPath, string projectName, ref string version)
        {
            ProjectSO serialization = new ProjectSO();
            CDC.eOIType type = CDC.eOIType.OIT_ST06H;
            bool isSuccessed = true;
            // Fills type and version from the project files, and version is passed back to the
            // caller through ref. The result is true only when that read succeeds,
            // CheckNV2Version48x accepts the version, and the type is one of the five listed.
            bool success = serialization.GetProjectOITypeAndVersion(tempFolderPath, projectName, ref type, ref version, ref isSuccessed);
            if (success)
            {
                if (CheckNV2Version48x(version))
                {
                    switch (type)
                    {
                        case CDC.eOIType.OIT_F160:
                        case CDC.eOIType.OIT_F156_02:
                        case CDC.eOIType.OIT_GLK24_02:
                        case CDC.eOIType.OIT_F160_02_EX:
                        case CDC.eOIType.OIT_F156_02_EX:
                            {
                                break;
                            }
                        default:
                            {
                                success = false;
                                break;
                            }
                    }
                }
                else
                {
                    success = false;
                }
            }

            return success;
        }


        /// <summary>
        /// Checks the NV3 old type of OI and version.  which is gp4xx
        /// </summary>
        /// <param name="tempFolderPath">The temp folder path.</param>
        /// <param name="projectName">Name of the project.</param>
        /// <returns>return is formatted the NV2</returns>
        public bool CheckNV3OITypeAndVersion(string tempFolderPath, string projectName, ref string version)
        {
            ProjectSO serialization = new ProjectSO();
            CDC.eOIType type = CDC.eOIType.OIT_GP4301T_CE;
            bool isSuccessed = true;
            // The same check as for NV2, but the version must pass CheckNV3Version and only the
            // GP4301T_CE type is accepted.
            bool success = serialization.GetProjectOITypeAndVersion(tempFolderPath, projectName, ref type, ref version, ref isSuccessed);

            if (success)
            {
                if (CheckNV3Version(version))
                {
                    switch (type)
                    {
                        case CDC.eOIType.OIT_GP4301T_CE:
                            {
                                break;
                            }
                        default:
                            {
                                success = false;
                                break;
                            }
                    }
                }
                else
                {
                    success = false;
                }
            }

            return success;
        }


        public bool CheckNV2Version48x(string version)
        {
            decimal result;
            decimal a;
            decimal b;
            string[] tokens = version.Split(".".ToCharArray());
            // The whole string must parse as a decimal and split into exactly two parts. Each part
            // is parsed as a number, so "4.8" gives b = 8 while "4.80" gives b = 80, and "4.80.1"
            // fails the two-part test.
            if (decimal.TryParse(version, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out result) &&
                    tokens.Length == 2 &&
                    decimal.TryParse(tokens[0], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out a) &&
                    decimal.TryParse(tokens[1], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out b))
            {
                const decimal FOUR = 4;
                const decimal SEVENTYTHREE = 80;

                const decimal FIVE = 5;
                const decimal HUNDRED = 19;

                //If result is equal to 4.80. etc.
                return (a == FOUR && b >= SEVENTYTHREE) || (a == FIVE && b <= HUNDRED);
            }
            return false;
        }


        public bool CheckNV3Version(string version)
        {
            decimal result;
            decimal a;
            decimal b;
            string[] tokens = version.Split(".".ToCharArray());
            if (decimal.TryParse(version, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out result) &&
                    tokens.Length == 2 &&
                    decimal.TryParse(tokens[0], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out a) &&
                    decimal.TryParse(tokens[1], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out b))
            {
                const decimal FIVE = 5M;
                const decimal ZERO = 0M;
                const decimal EIGHTYFOUR = 84M;

                //If result is equal to 5.84 etc...
                return (a == FIVE && b >= ZERO && (a == FIVE && b <= EIGHTYFOUR));
            }
            return false;
        }

        #endregion //Private Methods
    }
}
