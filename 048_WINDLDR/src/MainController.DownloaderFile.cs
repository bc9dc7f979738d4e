/*
 * Packs a compiled ladder program (COD file) into a downloader file, and reads such a file back
 * into the editor. SaveDownloaderFile takes the PLC type from the global GlobalFunctions.PLCType.
 * Headers come in three layouts: a 30-byte plain header behind a 2-byte CRC, an 8-byte prefix plus
 * an 84-byte sector table for FC6A non-.zld targets, and a sector list built by the Zld helper for
 * .zld targets. OpenDownloaderFile reads the version word at offset 2 to pick the matching layout
 * and checks the CRC. It then writes the code and comment bytes to temporary .cod/.cmt files,
 * opens them through OpenCODFile and deletes them. IsRangeInside and ShowCorruptedFileMessage
 * serve the open path, and ShowMainCircuitDiagram opens a tab for the FBD main circuit.
 */
#region INCLUDES
using CommonInterfaces;
using System;
using System.IO;
using System.Collections;
using System.Text.RegularExpressions;
using System.Reflection;
using System.ServiceModel;
using System.Linq;
using System.Collections.Generic;
#endregion

namespace WINDLDR
{
    public partial class MainController
    {
        #region SaveDownloaderFile

        /// <summary>
        /// Returns true only when the file at filePath was written. A missing COD file returns
        /// false with no message. INI, comment, tag, size and version problems show a message and
        /// return false. A failed conversion throws, and so does any write error other than
        /// IOException.
        /// </summary>
        internal bool SaveDownloaderFile(WindLDR.CommonInterfaces.RungManagement.ILadder ladder, string filePath, string codFileName)
        {
            // Stays false on every path that never reaches the write below.
            bool isFileWritten = false;
            WindLDR.CommonInterfaces.IZld cZld = new WindLDR.ConfigurationManagement.Zld();
            // Replaces the default Zld instance with the one GetInterface returns for the current
            // PLC type. That object supplies the PLC type code, CRCs, comment and tag file
            // loading, and .zld packaging.
            cZld = cZld.GetInterface(WindLDR.Globals.Functions.GlobalFunctions.PLCType);

            // Check if the COD file exists
            if (File.Exists(codFileName))
            {
                // A null result means the COD file could not be read, and the else branch at the
                // end reports it.
                byte[] pEditorFileData = WindLDR.Serialization.LadderSerialiser.ReadFile(codFileName);

                if (pEditorFileData != null)
                {
                    // resultByteList gathers header and program bytes in write order, while
                    // sector0 holds the FC6A sector table or .zld data.
                    ArrayList resultByteList = new ArrayList();
                    ArrayList sector0 = new ArrayList();

                    ushort fileType;
                    ushort version;
                    WindLDR.Globals.Enums.EnumPLCTypes plcType2 = WindLDR.Globals.Functions.GlobalFunctions.PLCType;
                    // Resets this global flag on every save that reaches here, whatever the PLC
                    // type.
                    WindLDR.Globals.Functions.GlobalFunctions.BASICPLUS_ABOOK = false;
                    ushort plcType3 = 0;
                    // Gets the uppercased extension text, so the 16-byte name field holds three
                    // ASCII bytes followed by 13 zero bytes.
                    byte[] systemName = new byte[16]; // Initializes as all zero
                    string systemNameText = ".zld".Substring(1).ToUpperInvariant();
                    new System.Text.ASCIIEncoding().GetBytes(systemNameText).CopyTo(systemName, 0);                    
                    // Written as the last ushort of each sector entry in the FC6A non-.zld header.
                    ushort nKeepOut = 0;
                    int nSectorNo = 1;
                    // The code section starts at byte 96 of an FC6A non-.zld file: an 8-byte
                    // prefix, an 84-byte sector table and 4 zero bytes.
                    int nSectorOffset = 96;
                    int cmtFlag = 0;
                    // The comment section is placed right after the code; for 1000 code bytes it
                    // starts at 96 + 1000 = 1096.
                    int nSectorOffset2 = nSectorOffset + pEditorFileData.Length;
                    byte[] cmtFileData = new byte[0];
                    // The tag section offset follows the comment section, which is empty at this
                    // point.
                    int nSectorOffset3 = nSectorOffset2 + cmtFileData.Length;
                    byte[] tagFileData = new byte[0];
                    byte[] globalTagFileData = new byte[0];
                    bool jmpTblExecFlag = false;
                    string tagsystemversion = string.Empty;
                    string tagDownLoadFilesInfoVersion = string.Empty;
                    string tagFilesVersion = string.Empty;

                    // Determine file type and PLC type
                    if (WindLDR.Globals.Functions.GlobalFunctions.IsFC6ABookStandard(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
                    {
                        fileType = 3; // FC6A Book
                        plcType3 = cZld.GetPlcType(WindLDR.Globals.Functions.GlobalFunctions.PLCType);
                    }
                    else if (WindLDR.Globals.Functions.GlobalFunctions.IsFC6A(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
                    {
                        fileType = 2; // FC6A
                        plcType3 = cZld.GetPlcType(WindLDR.Globals.Functions.GlobalFunctions.PLCType);
                    }
                    else
                    {
                        fileType = 1; // Default
                        plcType3 = (ushort)plcType2;
                    }
                    // The version written to the file comes from a fixed value for FC3A, the
                    // ladder for FC4A types, or the code bytes for all others.
                    if (plcType2 == WindLDR.Globals.Enums.EnumPLCTypes.FC3A)
                    {
                        version = 100; //Ver1.0

                    }
                    else
                    {
                        if (WindLDR.DataClasses.PLCs.PLC.IsFc4a(plcType2))
                        {
                            version = ladder.CalculateSystemVersionForFC4A(ladder, plcType2);
                        }
                        else
                        {
                            version = (ushort)ladder.GetPlc().GetPLCSystemVersion(pEditorFileData);
                            // For FC6A Book types, a computed version of 1205 is rewritten as 120
                            // before it is stored or compared.
                            if ((WindLDR.Globals.Functions.GlobalFunctions.IsFC6ABookStandard(WindLDR.Globals.Functions.GlobalFunctions.PLCType)) && (version == 1205))
                            {
                                version = 120;
                            }
                        }
                    }
                    // On a little-endian host, BitConverter output is written as is; the else
                    // branch reverses each multi-byte field to get the same byte order.
                    if (BitConverter.IsLittleEndian)
                    {
                        #region Create File in 'LittleEndian'
                        if (WindLDR.Globals.Functions.GlobalFunctions.IsFC6A(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
                        {
                            #region IsFC6A
                            // for New Zld
                            if (filePath.EndsWith(".zld"))
                            {
                                #region FC6A zld file
                                WindLDR.Globals.INIFileHandler.INIFile iniFile = WindLDR.Globals.INIFileHandler.INICollection.Instance.GetINIFile(WindLDR.Serialization.LadderSerialiser.INIFilePath);
                                // Any exception while reading the comment setting or the INI
                                // values is reported as a corrupt INI file, and the save stops.
                                try
                                {
                                    cmtFlag = ladder.GetDownloadCommentStatus() ? 1 : 0;
                                    jmpTblExecFlag =  iniFile.ReadValue("System Version Selection", "CPU Module" , false);
                                    tagsystemversion = iniFile.ReadValue("System Version Selection", "CPU Module Version", "");
                                }
                                catch (Exception ex)
                                {
                                    System.Windows.Forms.MessageBox.Show(xmlResourceManager.GetMLString("IDS_MODEMERROR_INI_FILE_CORRUPT"),
                                    xmlResourceManager.GetMLString("IDS_WINDLDR"),
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    return false;
                                }
                                // The CPU version check and tag packaging run only when the INI
                                // selects a CPU module and names its version.
                                if (jmpTblExecFlag && !string.IsNullOrEmpty(tagsystemversion))
                                {
                                    // Keeps the text up to the second dot and strips non-digits.
                                    // For example, "1.20.3" becomes "1.20" and then 120. If the
                                    // program needs version 130, that is less than 130, so the
                                    // save is refused with the required version formatted as
                                    // "1.30".
                                    System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[^0-9]");
                                    string strtmpTagSysVer = tagsystemversion;
                                    int index = strtmpTagSysVer.IndexOf(".");
                                    if (index != -1)
                                    { int index2 = strtmpTagSysVer.IndexOf(".", index + 1);
                                      if (index2 != -1)
                                         {
                                                strtmpTagSysVer = strtmpTagSysVer.Substring(0, index2);
                                            }
                                     }
                                    if (Convert.ToUInt16(regex.Replace(strtmpTagSysVer, "")) < version)
                                    {
                                        string tagSysVer = string.Format("{0}.{1:00}", (version / 100), (version % 100));
                                        System.Windows.Forms.MessageBox.Show(string.Format(xmlResourceManager.GetMLString("ZLD_FILE_CPU_REQUIRED_ERROR_0"), tagSysVer),
                                        xmlResourceManager.GetMLString("IDS_WINDLDR"),
                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                        return false;
                                    }
                                }
                                // With comment download on, the ladder is converted again to
                                // produce a fresh COD file and its comment file.
                                if (cmtFlag == 1)
                                {
                                    string tmpCommentFilePath = "";
                                    ConvertLadderToMnemonics(ladder, ref tmpCommentFilePath, true, false, false);
                                    if (System.IO.File.Exists(tmpCommentFilePath))
                                    {
                                        byte[] codFileData = WindLDR.Serialization.LadderSerialiser.ReadFile(tmpCommentFilePath);
                                        // If the regenerated COD bytes differ from the ones read
                                        // at the start, they replace pEditorFileData before
                                        // anything is packaged.
                                        if (!pEditorFileData.SequenceEqual(codFileData))
                                        {
                                            Array.Clear(pEditorFileData, 0, pEditorFileData.Length);
                                            Array.Resize(ref pEditorFileData, codFileData.Length);
                                            Array.Copy(codFileData, pEditorFileData, codFileData.Length);
                                        }
                                        // The comment file sits next to the generated COD file,
                                        // with the .cod extension swapped for .cmt.
                                        string tmpCommentDataFilePath = tmpCommentFilePath.Replace(@".cod", @".cmt");
                                        int cmtFileSize = 0;
                                        // If no comment file exists, cmtFlag stays 1 with an empty
                                        // comment buffer, and the size check below passes with
                                        // size 0.
                                        if ((System.IO.File.Exists(tmpCommentDataFilePath) == true))
                                        {
                                            cmtFlag = 1;
                                            // Loads the comment bytes by path, and the call can
                                            // also set tagDownLoadFilesInfoVersion by reference;
                                            // the tag load below sets it again.
                                            if (!cZld.GetFileData(ref cmtFileData, WindLDR.CommonInterfaces.fileType.COMMENT, tmpCommentDataFilePath, "", ref tagDownLoadFilesInfoVersion))
                                            {
                                                System.Windows.Forms.MessageBox.Show(xmlResourceManager.GetMLString("ZLD_FILE_NOTFOUND_ERROR_0"),
                                                xmlResourceManager.GetMLString("IDS_WINDLDR"),
                                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                                return false;
                                            }
                                            else
                                            {
                                                cmtFileSize = cmtFileData.Length;
                                            }
                                        }
                                        // Comment data larger than the PLC type's limit stops the
                                        // save.
                                        if (WindLDR.Globals.Functions.GlobalFunctions.GetCommentFileMaxSize(WindLDR.Globals.Functions.GlobalFunctions.PLCType) < cmtFileSize)
                                        {
                                            System.Windows.Forms.MessageBox.Show(
                                            xmlResourceManager.GetMLString("SD_CARD_CONFIG_ZLD_COMMENT_SIZE_ERROR_0"),
                                            xmlResourceManager.GetMLString("IDS_WINDLDR"),
                                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                            return false;
                                        }
                                    }
                                }
                                // Tag and global-tag data are looked up by the CPU version text
                                // rather than by a path, and each version string is returned by
                                // reference for its ZLD entry.
                                if (jmpTblExecFlag && !string.IsNullOrEmpty(tagsystemversion))
                                {
                                    if (!cZld.GetFileData(ref tagFileData, WindLDR.CommonInterfaces.fileType.TAGNAME, "",tagsystemversion, ref tagDownLoadFilesInfoVersion))
                                    {
                                        System.Windows.Forms.MessageBox.Show(xmlResourceManager.GetMLString("ZLD_FILE_NOTFOUND_ERROR_0"),
                                        xmlResourceManager.GetMLString("IDS_WINDLDR"),
                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                        return false;
                                    }
                                    else
                                    {
                                        if (!cZld.GetFileData(ref globalTagFileData, WindLDR.CommonInterfaces.fileType.GLOBALTAG, "", tagsystemversion, ref tagFilesVersion))
                                        {
                                            System.Windows.Forms.MessageBox.Show(xmlResourceManager.GetMLString("ZLD_FILE_NOTFOUND_ERROR_0"),
                                            xmlResourceManager.GetMLString("IDS_WINDLDR"),
                                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                            return false;
                                        }
                                    }
                                }
                                // Converts the code and comment buffers into their download form
                                // in place when the helper says the code needs it, before they are
                                // packaged. A failed conversion throws rather than returning
                                // false.
                                if (WindLDR.DataClasses.ObfuscatedUserProgram.ObfuscatedUserProgram.NeedsObfuscatedDownloadFiles(pEditorFileData, WindLDR.Globals.Functions.GlobalFunctions.PLCType)) 
                                {
                                    if (!WindLDR.DataClasses.ObfuscatedUserProgram.ObfuscatedUserProgram.ConvertToObfuscatedDownloadFiles(WindLDR.Globals.Functions.GlobalFunctions.PLCType, ref  pEditorFileData, ref  cmtFileData))
                                    {
                                        throw new Exception("Error : ConvertToObfuscatedDownloadFiles");
                                    }
                                }
                                // The entry list always starts with CODE, then COMMENT when
                                // comments are on, then the tag entries. makeZldFileData turns the
                                // list and version into sector0.
                                if (WindLDR.Globals.Functions.GlobalFunctions.IsFC6ABookStandard(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
                                {
                                    List<WindLDR.CommonInterfaces.ZLDFileInfo> zldFileinfos = new List<WindLDR.CommonInterfaces.ZLDFileInfo>();
                                    WindLDR.CommonInterfaces.ZLDFileInfo zldFileInfo = new WindLDR.CommonInterfaces.ZLDFileInfo();
                                    zldFileInfo.FiletypeID = WindLDR.CommonInterfaces.ZLDFileTypeID.CODE;
                                    zldFileInfo.FileVersion = "0.00";
                                    zldFileInfo.FileBinaryData = pEditorFileData;
                                    zldFileinfos.Add(zldFileInfo);
                                    if (cmtFlag == 1)
                                    {
                                        zldFileInfo.FiletypeID = WindLDR.CommonInterfaces.ZLDFileTypeID.COMMENT;
                                        zldFileInfo.FileVersion = "0.00";
                                        zldFileInfo.FileBinaryData = cmtFileData;
                                        zldFileinfos.Add(zldFileInfo);
                                    }
                                    if (jmpTblExecFlag && !string.IsNullOrEmpty(tagsystemversion))
                                    {
                                        // The exact FC6A type gets the FC6A tag IDs, and every
                                        // other Book type gets the FC6A_T IDs.
                                        if (WindLDR.Globals.Functions.GlobalFunctions.PLCType.Equals(WindLDR.Globals.Enums.EnumPLCTypes.FC6A))
                                        {
                                            zldFileInfo.FiletypeID = WindLDR.CommonInterfaces.ZLDFileTypeID.FC6A_JUMP_TO_TAG;
                                        }
                                        else /* FC6A-T */
                                        {
                                            zldFileInfo.FiletypeID = WindLDR.CommonInterfaces.ZLDFileTypeID.FC6A_T_JUMP_TO_TAG;
                                        }
                                        zldFileInfo.FileVersion = tagDownLoadFilesInfoVersion;
                                        zldFileInfo.FileBinaryData = tagFileData;
                                        zldFileinfos.Add(zldFileInfo);
                                        if (WindLDR.Globals.Functions.GlobalFunctions.PLCType.Equals(WindLDR.Globals.Enums.EnumPLCTypes.FC6A))
                                        {
                                            zldFileInfo.FiletypeID = WindLDR.CommonInterfaces.ZLDFileTypeID.FC6A_GLOBAL_TAG;
                                        }
                                        else /* FC6A-T */
                                        {
                                            zldFileInfo.FiletypeID = WindLDR.CommonInterfaces.ZLDFileTypeID.FC6A_T_GLOBAL_TAG;
                                        }
                                        zldFileInfo.FileVersion = tagFilesVersion;
                                        zldFileInfo.FileBinaryData = globalTagFileData;
                                        zldFileinfos.Add(zldFileInfo);
                                    }
                                    // The same version value that passed the CPU version check
                                    // goes into the packaged data.
                                    cZld.makeZldFileData(zldFileinfos, version, ref sector0);
                                }
                                else
                                {
                                    // Non-Book FC6A targets add at most one tag entry,
                                    // JUMP_TO_TAG, and no global-tag entry.
                                    List<WindLDR.CommonInterfaces.ZLDFileInfo> zldFileinfos = new List<WindLDR.CommonInterfaces.ZLDFileInfo>();
                                    WindLDR.CommonInterfaces.ZLDFileInfo zldFileInfo = new WindLDR.CommonInterfaces.ZLDFileInfo();
                                    zldFileInfo.FiletypeID = WindLDR.CommonInterfaces.ZLDFileTypeID.CODE;
                                    zldFileInfo.FileVersion = "0.00";
                                    zldFileInfo.FileBinaryData = pEditorFileData;
                                    zldFileinfos.Add(zldFileInfo);
                                    if (cmtFlag == 1)
                                    {
                                        zldFileInfo.FiletypeID = WindLDR.CommonInterfaces.ZLDFileTypeID.COMMENT;
                                        zldFileInfo.FileVersion = "0.00";
                                        zldFileInfo.FileBinaryData = cmtFileData;
                                        zldFileinfos.Add(zldFileInfo);
                                    }
                                    if (jmpTblExecFlag && !string.IsNullOrEmpty(tagsystemversion))
                                    {
                                        zldFileInfo.FiletypeID = WindLDR.CommonInterfaces.ZLDFileTypeID.JUMP_TO_TAG;
                                        zldFileInfo.FileVersion = tagDownLoadFilesInfoVersion;
                                        zldFileInfo.FileBinaryData = tagFileData;
                                        zldFileinfos.Add(zldFileInfo);
                                    }
                                    cZld.makeZldFileData(zldFileinfos, version, ref sector0);
                                }
                                #endregion
                            }
                            else
                            {
                                #region not zld file
                                // Builds the 84-byte sector table: 8 bytes of PLC type, version
                                // and an int 0, then three sector entries of 28, 24 and 24 bytes.
                                // OpenDownloaderFile reads the code offset and size at table bytes
                                // 16 and 20, and the comment flag, offset and size at bytes 36, 40
                                // and 44.
                                sector0.AddRange(BitConverter.GetBytes(plcType3));
                                sector0.AddRange(BitConverter.GetBytes(version));
                                sector0.AddRange(BitConverter.GetBytes(0));
                                //Sector1
                                sector0.AddRange(BitConverter.GetBytes(pEditorFileData.Length));
                                sector0.AddRange(BitConverter.GetBytes(nSectorNo));
                                sector0.AddRange(BitConverter.GetBytes(nSectorOffset));
                                sector0.AddRange(BitConverter.GetBytes(pEditorFileData.Length));
                                // Each sector stores a CRC-CCITT of its own data, computed on the
                                // bytes as they are at this point.
                                ushort crc16_cod = cZld.CalculateCRCccitt(pEditorFileData);
                                sector0.AddRange(BitConverter.GetBytes(crc16_cod));
                                sector0.AddRange(BitConverter.GetBytes(0));
                                sector0.AddRange(BitConverter.GetBytes(0x00));
                                sector0.AddRange(BitConverter.GetBytes(nKeepOut));
                                //Sector2
                                sector0.AddRange(BitConverter.GetBytes(cmtFlag));
                                sector0.AddRange(BitConverter.GetBytes(nSectorOffset2));
                                sector0.AddRange(BitConverter.GetBytes(cmtFileData.Length));
                                ushort crc16_cmt = cZld.CalculateCRCccitt(cmtFileData);
                                sector0.AddRange(BitConverter.GetBytes(crc16_cmt));
                                sector0.AddRange(BitConverter.GetBytes(0));
                                sector0.AddRange(BitConverter.GetBytes(0x00));
                                sector0.AddRange(BitConverter.GetBytes(nKeepOut));
                                //Sector3
                                sector0.AddRange(BitConverter.GetBytes((int)version));
                                sector0.AddRange(BitConverter.GetBytes(nSectorOffset3));
                                sector0.AddRange(BitConverter.GetBytes(tagFileData.Length));
                                ushort crc16_gtg = cZld.CalculateCRCccitt(tagFileData);
                                sector0.AddRange(BitConverter.GetBytes(crc16_gtg));
                                sector0.AddRange(BitConverter.GetBytes(0));
                                sector0.AddRange(BitConverter.GetBytes(0x00));
                                sector0.AddRange(BitConverter.GetBytes(nKeepOut));
                                resultByteList.AddRange(sector0);
                                // Four zero bytes follow the table, so the code starts at byte 88
                                // of resultByteList and at byte 96 after the 8-byte prefix,
                                // matching nSectorOffset.
                                resultByteList.AddRange(BitConverter.GetBytes(0));
                                #endregion
                            }
                            #endregion
                        }
                        else
                        {
                            // Plain 30-byte header: fileType, PLC type, version (2 bytes each), an
                            // int 0, the code length (4 bytes) and the 16-byte name. The 2-byte
                            // CRC written in front puts the code at offset 32.
                            resultByteList.AddRange(BitConverter.GetBytes(fileType));
                            resultByteList.AddRange(BitConverter.GetBytes(plcType3));
                            resultByteList.AddRange(BitConverter.GetBytes(version));
                            resultByteList.AddRange(BitConverter.GetBytes(0));
                            resultByteList.AddRange(BitConverter.GetBytes(pEditorFileData.Length));
                            resultByteList.AddRange(systemName);
                        }

                        #endregion
                    }
                    else
                    {
                        // The big-endian branch writes only the plain 30-byte header, whatever the
                        // PLC type. The int 0 needs no reversal because all its bytes are zero.
                        byte[] fileTypeBytes = BitConverter.GetBytes(fileType);
                        Array.Reverse(fileTypeBytes);
                        resultByteList.AddRange(fileTypeBytes);
                        byte[] plcTypeBytes = BitConverter.GetBytes(plcType3);
                        Array.Reverse(plcTypeBytes);
                        resultByteList.AddRange(plcTypeBytes);
                        byte[] versionBytes = BitConverter.GetBytes(version);
                        Array.Reverse(versionBytes);
                        resultByteList.AddRange(versionBytes);
                        resultByteList.AddRange(BitConverter.GetBytes(0));
                        byte[] sizeBytes = BitConverter.GetBytes(pEditorFileData.Length);
                        Array.Reverse(sizeBytes);
                        resultByteList.AddRange(sizeBytes);
                        Array.Reverse(systemName);
                        resultByteList.AddRange(systemName);
                    }

                    // This second conversion applies to PLC types that the helper says need no CMT
                    // file. It converts the code bytes before they are appended in every branch.
                    if (!WindLDR.DataClasses.ObfuscatedUserProgram.ObfuscatedUserProgram.NeedsCMTFile(WindLDR.Globals.Functions.GlobalFunctions.PLCType) && WindLDR.DataClasses.ObfuscatedUserProgram.ObfuscatedUserProgram.NeedsObfuscatedDownloadFiles(pEditorFileData, WindLDR.Globals.Functions.GlobalFunctions.PLCType))
                    {
                        if (!WindLDR.DataClasses.ObfuscatedUserProgram.ObfuscatedUserProgram.ConvertToObfuscatedDownloadFiles(WindLDR.Globals.Functions.GlobalFunctions.PLCType, ref pEditorFileData, ref cmtFileData))
                        {
                            throw new Exception("Error : ConvertToObfuscatedDownloadFiles");
                        }
                    }
                    // The code bytes always follow the header bytes that are already in
                    // resultByteList.
                    resultByteList.AddRange(pEditorFileData);

                    byte[] fileHdrData = new byte[0], crcData = new byte[2], tmpData = new byte[0];
                    byte[] fileData = new byte[0];

                    if (WindLDR.Globals.Functions.GlobalFunctions.IsFC6A(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
                    {
                        #region IsFC6A
                        // For FC6A targets the header CRC covers only sector0, the 84-byte table,
                        // and not the code that follows.
                        fileHdrData = (Byte[])sector0.ToArray(typeof(Byte));
                        // For .zld the written content is sector0 as filled by makeZldFileData.
                        // The comment and tag bytes are appended to resultByteList here, and that
                        // list becomes fileData.
                        if (filePath.EndsWith(".zld"))
                        {
                            if (cmtFlag == 1)
                            {
                                resultByteList.AddRange(cmtFileData);
                            }
                            if (jmpTblExecFlag)
                            {
                                resultByteList.AddRange(tagFileData);
                            }
                            fileData = (Byte[])resultByteList.ToArray(typeof(Byte));
                        }
                        else
                        {
                            // The CRC must be taken while fileHdrData still holds only sector0,
                            // because the next line swaps in the whole table, padding and code.
                            crcData = BitConverter.GetBytes(cZld.CalculateCRCccitt(fileHdrData));
                            fileHdrData = (Byte[])resultByteList.ToArray(typeof(Byte));
                        }
                    }
                    else
                    {
                        // For other PLCs the CRC covers the full 30-byte header plus the code.
                        fileHdrData = (Byte[])resultByteList.ToArray(typeof(Byte));
                        crcData = BitConverter.GetBytes(cZld.CalculateCRCccitt(fileHdrData));
                    }
                    if (WindLDR.Globals.Functions.GlobalFunctions.IsFC6A(WindLDR.Globals.Functions.GlobalFunctions.PLCType) )
                    {
                        //for New Zld
                        if (filePath.EndsWith(".zld"))
                        {
                            tmpData = new byte[fileHdrData.Length];
                            fileHdrData.CopyTo(tmpData, 0);
                        }
                        else
                        {
                            // Prefix layout: FF FF, the ushort 2 that OpenDownloaderFile reads as
                            // version 2, the 2-byte CRC at offsets 4-5, and 2 zero bytes at 6-7.
                            // The open path compares all four bytes at 4-7 with the CRC widened to
                            // an int.
                            tmpData = new byte[(fileHdrData.Length + 8)];
                            tmpData[0] = 0xFF;
                            tmpData[1] = 0xFF;
                            byte[] tmpStep = BitConverter.GetBytes((ushort)2);
                            tmpStep.CopyTo(tmpData, 2);
                            crcData.CopyTo(tmpData, 4);
                            fileHdrData.CopyTo(tmpData, 8);
                        }
                    }
                    else
                    {
                        // For a 1000-byte program this gives 2 + 30 + 1000 = 1032 bytes.
                        // OpenDownloaderFile checks the CRC in bytes 0-1 against the other 1030
                        // bytes.
                        tmpData = new byte[(fileHdrData.Length + 2)];
                        crcData.CopyTo(tmpData, 0);
                        fileHdrData.CopyTo(tmpData, 2);
                    }
                    FileStream fs = null;
                    BinaryWriter bw = null;
                    try
                    {
                        // FileMode.Create overwrites an existing file. Only IOException is caught
                        // here, so other failures, such as denied access, reach the caller.
                        fs = new FileStream(filePath, FileMode.Create, FileAccess.Write);
                        bw = new BinaryWriter(fs);
                        bw.Write(tmpData);
                        bw.Close();
                        isFileWritten = true;
                    }
                    catch (IOException ex)
                    {
                        System.Windows.Forms.MessageBox.Show("Error in creation of Downloader file.", "Error",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        isFileWritten = false;
                    }
                    finally
                    {
                        // The writer was already closed on success; closing it again does no harm,
                        // and this also covers the failure path.
                        if (bw != null)
                            bw.Close();
                        if (fs != null)
                            fs.Close();
                    }
                    #endregion
                }
                else
                {
                    // The COD file exists but ReadFile returned null.
                    System.Windows.Forms.MessageBox.Show("Error in creation of Downloader file.", "Error",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    isFileWritten = false;
                }
            }

            return isFileWritten;
        }
        #endregion

        #region OpenDownloaderFile

        /// <summary>
        /// Returns true only when the file passes its integrity checks, the extracted .cod file
        /// opens, and the file is added to the file history. A corrupt header or a section outside
        /// the file shows a message and returns false. An IOException is written to the console and
        /// returns false, and a failed conversion throws.
        /// </summary>
        public bool OpenDownloaderFile(string downloaderFileName)
        {
            WindLDR.CommonInterfaces.IZld izld = new WindLDR.ConfigurationManagement.Zld();
            // Gets the Zld helper selected by the file name. It is used below for CRCs and for
            // mapping the stored version word to a PLC type.
            izld = izld.GetInterface(downloaderFileName);

            FileStream fileStream = null;
            BinaryReader binaryReader = null;
            try
            {
                bool isOpened = false;
                fileStream = System.IO.File.Open(downloaderFileName, FileMode.Open, FileAccess.Read);
                binaryReader = new BinaryReader(fileStream);

                long fileLength = fileStream.Length;
                byte[] downloaderFileData = new byte[fileLength];
                // The whole file is read into memory, and every offset below is checked against
                // this array.
                downloaderFileData = binaryReader.ReadBytes((int)fileLength);
                binaryReader.Close();

                byte[] buffer0 = new byte[0], buffer1 = new byte[0];
                byte[] buffer2 = new byte[0];
                bool isCorrupted = false;

                byte[] bytes_filever = new byte[2];
                ushort tagFileVersion = 0;
                ushort tagFileCount = 0;
                byte[] bytes_verctrl = new byte[2];
                ushort tagSystemVersion = 0;
                // Bytes 2-3 hold the format version and bytes 4-5 a version word. Files shorter
                // than 6 bytes keep version 0, so they fall to the plain-format branch, which
                // needs at least 32 bytes and so reports them as corrupt.
                if (downloaderFileData.Length >= 6)
                {
                    System.Array.Copy(downloaderFileData, 2, bytes_filever , 0, 2);
                    tagFileVersion = System.BitConverter.ToUInt16(bytes_filever, 0);
                    System.Array.Copy(downloaderFileData, 4, bytes_verctrl, 0, 2);
                    tagSystemVersion = System.BitConverter.ToUInt16(bytes_verctrl, 0);
                }
                // Version 3 stores a section count at offset 14 and 24-byte entries from offset
                // 20. A 4-byte CRC at offset 4 covers 12 + 24 × count bytes from offset 8. With 2
                // sections the CRC covers 60 bytes, so the file needs at least 68.
                if (tagFileVersion == 3)
                {
                    // A file shorter than 20 bytes keeps a count of 0, and the check below then
                    // needs 20 bytes anyway, so such a file is reported as corrupt.
                    if (downloaderFileData.Length >= 20)
                    {
                        byte[] tagFileCnt = new byte[2];
                        System.Array.Copy(downloaderFileData, 14, tagFileCnt, 0, 2);
                        tagFileCount = System.BitConverter.ToUInt16(tagFileCnt, 0);
                    }
                    // The range is checked before any copy, so a large count in a short file is
                    // reported as corrupt rather than causing an out-of-range copy.
                    if (!IsRangeInside(downloaderFileData, 8, 12 + 24L * tagFileCount))
                    {
                        isCorrupted = true;
                    }
                    else
                    {
                        // For versions 2 and 3, the version word used later is the ushort at
                        // offset 8, not the one read at offset 4.
                        tagSystemVersion = System.BitConverter.ToUInt16(downloaderFileData, 8);
                        buffer0 = new byte[4];
                        buffer1 = new byte[12+24 * tagFileCount];
                        System.Array.Copy(downloaderFileData , 4 ,buffer0 , 0 , buffer0.Length);
                        System.Array.Copy(downloaderFileData , 8 , buffer1 , 0,12+24*tagFileCount);
                        // The ushort CRC is widened to an int, so its two high bytes must match
                        // the two zero bytes the writer put at offsets 6-7.
                        buffer2 = System.BitConverter.GetBytes((int)izld.CalculateCRCccitt(buffer1));
                        for (int k = 0; k < 4; k++)
                        {
                            if (buffer2[k] != buffer0[k])
                            {
                                isCorrupted = true;
                                break;
                            }
                        }
                    }
                }
                else if (tagFileVersion == 2)
                {
                    // Version 2 is the FC6A non-.zld layout: an 8-byte prefix plus an 84-byte
                    // table, 92 bytes in all. The CRC covers the table only, so the code bytes are
                    // checked only by the range tests further down.
                    if (downloaderFileData.Length < 92)
                    {
                        isCorrupted = true;
                    }
                    else
                    {
                        tagSystemVersion = System.BitConverter.ToUInt16(downloaderFileData, 8);
                        buffer0 = new byte[4];
                        buffer1 = new byte[84];
                        System.Array.Copy(downloaderFileData, 4, buffer0, 0, buffer0.Length);
                        System.Array.Copy(downloaderFileData, 8, buffer1, 0, 84);
                        buffer2 = System.BitConverter.GetBytes((int)izld.CalculateCRCccitt(buffer1));
                        for (int k = 0; k < 4; k++)
                        {
                            if (buffer2[k] != buffer0[k])
                            {
                                isCorrupted = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Any other version value is treated as the plain layout, where bytes 0-1 hold
                    // the CRC of everything after them.
                    if (downloaderFileData.Length < 32)
                    {
                        isCorrupted = true;
                    }
                    else
                    {
                        buffer0 = new byte[2];
                        buffer1 = new byte[downloaderFileData.Length - 2];
                        System.Array.Copy(downloaderFileData, 0, buffer0, 0, buffer0.Length);
                        System.Array.Copy(downloaderFileData, 2, buffer1, 0, downloaderFileData.Length - buffer0.Length);
                        buffer2 = System.BitConverter.GetBytes(izld.CalculateCRCccitt(buffer1));
                        for (int k = 0; k < 2; k++)
                        {
                            if (buffer2[k] != buffer0[k])
                            {
                                isCorrupted = true;
                                break;
                            }
                        }
                    }
                }
                if (isCorrupted)
                {
                    ShowCorruptedFileMessage();
                    isOpened = false;
                }
                else
                {
                    byte[] plcCmt = new byte[0];
                    byte[] tagFileData2 = new byte[0];
                    if (tagFileVersion == 3)
                    {
                        // Only section types 16 (code) and 17 (comment) are range-checked and
                        // copied. Other types are skipped, and a later entry of the same type
                        // replaces an earlier one.
                        for (int tagFileIndex = 0; tagFileIndex < tagFileCount; tagFileIndex++)
                        {
                            byte[] ndytagSecType = new byte[4];
                            byte[] ndytagOffset = new byte[4];
                            byte[] ndytagSize = new byte[4];
                            System.Array.Copy(downloaderFileData, 20 + tagFileIndex * 24, ndytagSecType, 0, 4);
                            System.Array.Copy(downloaderFileData, 20 + tagFileIndex * 24 + 4, ndytagOffset, 0, 4);
                            System.Array.Copy(downloaderFileData, 20 + tagFileIndex * 24 + 8, ndytagSize, 0, 4);
                            uint secType = System.BitConverter.ToUInt32(ndytagSecType, 0);
                            uint secOffset = System.BitConverter.ToUInt32(ndytagOffset, 0);
                            uint secSize = System.BitConverter.ToUInt32(ndytagSize, 0);
                            // Bad sections are rejected here, after the CRC check, because the CRC
                            // does not cover the section data.
                            if ((secType == 16 || secType == 17) && !IsRangeInside(downloaderFileData, secOffset, secSize))
                            {
                                ShowCorruptedFileMessage();
                                return false;
                            }
                            if (secType == 16)
                            {
                                tagFileData2 = new byte[secSize];
                                System.Array.Copy(downloaderFileData, secOffset, tagFileData2, 0, secSize);
                            }
                            else if (secType == 17)
                            {
                                plcCmt = new byte[secSize];
                                System.Array.Copy(downloaderFileData, secOffset, plcCmt, 0, secSize);
                            }
                        }
                    }
                    else if (tagFileVersion == 2)
                    {
                        byte[] ndytagOffset0 = new byte[4];
                        byte[] ndytagSize0 = new byte[4];
                        byte[] ndytagCtrlFlg = new byte[4];
                        byte[] ndytagOffset1 = new byte[4];
                        byte[] ndytagSize1 = new byte[4];
                        // Offsets are those of the table SaveDownloaderFile writes: code offset
                        // and size at 24 and 28, then the comment flag, offset and size at 44, 48
                        // and 52.
                        System.Array.Copy(downloaderFileData, 24, ndytagOffset0, 0, 4);
                        System.Array.Copy(downloaderFileData, 28, ndytagSize0, 0, 4);
                        System.Array.Copy(downloaderFileData, 44, ndytagCtrlFlg, 0, 4);
                        System.Array.Copy(downloaderFileData, 48, ndytagOffset1, 0, 4);
                        System.Array.Copy(downloaderFileData, 52, ndytagSize1, 0, 4);
                        // Values above int.MaxValue become negative in the cast, so IsRangeInside
                        // rejects them.
                        int sec0Offset0 = (int)System.BitConverter.ToUInt32(ndytagOffset0, 0);
                        int sec0Size0 = (int)System.BitConverter.ToUInt32(ndytagSize0, 0);
                        int sec2Ctrl = (int)System.BitConverter.ToUInt32(ndytagCtrlFlg, 0);
                        int sec2Offset1 = (int)System.BitConverter.ToUInt32(ndytagOffset1, 0);
                        int sec2Size1 = (int)System.BitConverter.ToUInt32(ndytagSize1, 0);
                        // When the comment flag is not 1, the comment range is tested at offset 0,
                        // so only its size has to fit within the file.
                        if (!IsRangeInside(downloaderFileData, sec0Offset0, sec0Size0) ||
                            !IsRangeInside(downloaderFileData, sec2Ctrl == 1 ? sec2Offset1 : 0, sec2Size1))
                        {
                            ShowCorruptedFileMessage();
                            return false;
                        }
                        tagFileData2 = new byte[sec0Size0];
                        plcCmt = new byte[sec2Size1];
                        System.Array.Copy(downloaderFileData, sec0Offset0, tagFileData2, 0, sec0Size0);
                        if (sec2Ctrl == 1)
                        {
                            System.Array.Copy(downloaderFileData, sec2Offset1, plcCmt, 0, sec2Size1);
                        }
                    }
                    else
                    {
                        // Skips the 2-byte CRC and the 30-byte header: buffer1 is the file minus 2
                        // bytes, so the code is the file length minus 32, starting at offset 32.
                        tagFileData2 = new byte[buffer1.Length - 30];
                        System.Array.Copy(downloaderFileData, 32, tagFileData2, 0, tagFileData2.Length);
                    }
                    // Converts the code and comment buffers back in place when the helper supports
                    // this version pair and finds the code needs it. The PLC type for the
                    // conversion comes from the code bytes, and a failed conversion throws.
                    if (WindLDR.DataClasses.ObfuscatedUserProgram.ObfuscatedUserProgram.IsSupportedObfuscatedForZLD(tagFileVersion, tagSystemVersion))
                    {
                        WindLDR.Globals.Enums.EnumPLCTypes plcImgType;
                        if (WindLDR.DataClasses.ObfuscatedUserProgram.ObfuscatedUserProgram.NeedsUnObfuscatedUploadFiles(tagFileData2, out plcImgType))
                        {
                            if (!WindLDR.DataClasses.ObfuscatedUserProgram.ObfuscatedUserProgram.ConvertToUnObfuscatedUploadFiles(plcImgType, ref tagFileData2, ref plcCmt))
                            {
                                throw new Exception("ConvertToUploadFiles");
                            }
                        }
                    }
                    string fileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(downloaderFileName);
                    // The temporary files are named after the downloader file, so opening two
                    // files with the same base name reuses the same paths.
                    string toOpen_Temp1On = WindLDR.Serialization.LadderSerialiser.TempFolderPath + "\\" + fileNameWithoutExtension + ".cmt";
                    string toOpen_Temp1Ln = WindLDR.Serialization.LadderSerialiser.TempFolderPath + "\\" + fileNameWithoutExtension + ".cod";
                    try
                    {
                        // The stored version word picks the PLC type for both temporary files. The
                        // comment file is written only when comment bytes were found.
                        WindLDR.Serialization.LadderSerialiser.WriteFile(izld.GetPlcTypeFromZLD(tagSystemVersion), toOpen_Temp1Ln, tagFileData2);
                        if (plcCmt.Length != 0)
                        {
                            WindLDR.Serialization.LadderSerialiser.WriteFile(izld.GetPlcTypeFromZLD(tagSystemVersion), toOpen_Temp1On, plcCmt);
                        }
                        if (!OpenCODFile(toOpen_Temp1Ln, true))
                        {
                            // Returning here still runs the finally block, so the temporary files
                            // are deleted either way.
                            return false;
                        }

                        isOpened = true;
                        mainForm.AddToFileHistory(downloaderFileName);
                    }
                    catch (IOException ex)
                    {
                        // A write or open IOException leaves isOpened false, so the method returns
                        // false without showing a message.
                        System.Console.WriteLine("Exception while creation of COD file : " + ex.Message);
                    } // end catch
                    finally
                    {
                        // Runs on every path out of the inner try, so the temporary files never
                        // outlive the call.
                        if (System.IO.File.Exists(toOpen_Temp1Ln))
                        {
                            System.IO.File.Delete(toOpen_Temp1Ln);
                        }

                        if (System.IO.File.Exists(toOpen_Temp1On))
                        {
                            System.IO.File.Delete(toOpen_Temp1On);
                        }
                    }

                } // end else

                return isOpened;
            }
            catch (IOException ex)
            {
                // Covers IOException from opening or reading the file. A failed conversion and
                // other exception types are not caught here.
                System.Console.WriteLine("Exception while reading zld file: " + ex.Message);
                return false;
            }
            finally
            {
                if (binaryReader != null)
                    binaryReader.Close();
                if (fileStream != null)
                    fileStream.Close();
            }
        }

        /// <summary>
        /// Checks that offset and size are non-negative and fit in data. Subtracting on the right
        /// side avoids overflow in offset + size. With 100 bytes, offset 96 and size 4 passes (96
        /// &lt;= 96), and size 5 fails.
        /// </summary>
        private static bool IsRangeInside(byte[] data, long offset, long size)
        {
            return offset >= 0 && size >= 0 && offset <= data.Length - size;
        }

        private void ShowCorruptedFileMessage()
        {
            // The second argument is the fallback text when the resource key is not found.
            string message = xmlResourceManager.GetMLString("CRC_FAILED_MESSAGE", "The file is corrupted. The file cannot be opened.");
            string caption = xmlResourceManager.GetMLString("IDS_ERROR", "Error");
            System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }
        #endregion

        /// <summary>
        /// Works only when an FBD main circuit exists and no document is active; otherwise nothing
        /// changes. Any exception is written to the error log and not rethrown.
        /// </summary>
        public void ShowMainCircuitDiagram()
        {
            try
            {
                FBCommonInterfaces.ICircuitDiagram fbd = mainForm.FBDScreenManager.GetMainCircuitDaigram();

                if (fbd != null && mainForm.GetActiveDocument() == null)
                {
                    // The new document takes its PLC type and name from the global settings, and
                    // the main form's current PLC is set to the same type.
                    CommonClasses.LDRDocument document = Instance.AddMainCircuit(fbd);
                    fbd.SetTextObjectIsSelected();
                    mainForm.CurrentPLC = document.PLCType = WindLDR.Globals.Functions.GlobalFunctions.PLCType;
                    document.PLCName = WindLDR.Globals.Functions.GlobalFunctions.CurrentPLC;
                    mainForm.ShowTabPage(document);

                    // Update Error Message for current document.
                    mainForm.InfoWindow.ShowErrorMessages(false);
                    // The column, line and rung position items are disabled in the status bar for
                    // this diagram view.
                    mainForm.SetStatusBarContextMenu(true);
                    mainForm.SetMainStatusBarItemEnableDisable("btnStbrPLCSelection", true);
                    mainForm.SetMainStatusBarItemEnableDisable("lblStbrColumnPosition", false);
                    mainForm.SetMainStatusBarItemEnableDisable("lblStbrLinePosition", false);
                    mainForm.SetMainStatusBarItemEnableDisable("lblStbrRungPosition", false);
                    ToolBarService toolBarService = ToolBarService.Instance;
                    toolBarService.RefreshStatusBarForSelectedPLC();
                    toolBarService.RegisterInstructionToolBar(WindLDR.Globals.Functions.GlobalFunctions.CurrentPLC, false);

                    mainForm.SetHelpButtonsForSelectedPLC(WindLDR.Globals.Functions.GlobalFunctions.PLCType);
                    mainForm.EnableMenus(true);
                    mainForm.EnableDisablePasteButton(true);

                    // The cast requires the document returned by AddMainCircuit to be a
                    // FunctionalBlockDiagram; an InvalidCastException would be caught and logged
                    // below.
                    SetToolBarDisplay(document.IsNewProject);
                    ((FBDScreenManager.FunctionalBlockDiagram)document).CreateDrawingViews();

                    // Load FBD Instructions into the Instruction toolbox.
                    mainForm.InstructionToolboxWindow.LoadFbdInstructionsInTreeView(false);
                }
            }
            catch (Exception ex)
            {
                // Only the message and stack trace are kept in the error log, and the caller gets
                // no sign of the failure.
                CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog("Exception in ShowMainCircuitDiagram: Info: " + ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }
    }
} //End of namespace
