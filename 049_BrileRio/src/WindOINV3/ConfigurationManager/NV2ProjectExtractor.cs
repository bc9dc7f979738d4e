/*
 * Unpacks a package file by reading a table of contents stored backwards from the end of the file,
 * inflating each listed entry into a target folder, and then decoding the .DAT files written
 * there. ExtractNonSelfExecutable drives the sequence. ReadTOC resets the shared fileCount and
 * fileInfoList and fills them through ReadAndCheckStringAtEnd and ReadFileInfos. ExtractOne then
 * runs once per list index on a fresh reader, and DecryptDATFiles runs last. Results are integer
 * codes: 0 for success and a negative number for each failing stage. Every entry path is checked
 * against the target folder before anything is written.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using zlib;

namespace WindOINV3.ConfigurationManager
{
    public class NV2ProjectExtractor
    {
        private List<FileInfo> fileInfoList; //list containg records of the files
        private Int32 fileCount = 0; //no of files in the package/setup
        private Int32 tocSize = 0; //table of contents in the setup project

        public NV2ProjectExtractor()
        {
            fileInfoList = new List<FileInfo>();
        }

        #region name;parm/retype

        // <Method>
        //  <name>ExtractNonSelfExecutable(String fileName, String dirToExtract)</name>
        //  <desc>
        //
        // Public method to get the extraction to be done from the given NV2 file.
        //
        // Parameters:
        // fileName - full path of NV2 file
        // dirToExtract - folder where the extracted files have to be put.
        // isProjectFile - indicate it's a project file or an installation package file
        // returns: int, 0 meaning success. Any number less than 0 meaning an error while extracting
        // 
        //</desc>
        public Int32 ExtractNonSelfExecutable(String fileName, String dirToExtract, Boolean isProjectFile = true)
        {
            // ReadTOC has to succeed first because the loop bound fileCount and the records
            // ExtractOne indexes are both filled by it; its -1, -2 or -3 is returned unchanged and
            // nothing is extracted.
            Int32 success = ReadTOC(fileName, isProjectFile);
            if (success == 0)
            {
                // A second reader is opened here because ReadTOC closes its own before returning.
                BinaryReader br = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));

                try
                {
                    for (Int32 i = 0; i < fileCount; i++)
                    {
                        // Entries are extracted in list order, which runs from the record nearest
                        // the entry count back toward the start of the file, since ReadFileInfos
                        // walks the table from the end.
                        ExtractOne(br, i, dirToExtract);
                    }
                    // Decoding starts only after every entry has been written, and an exception
                    // raised while decoding is also turned into -4 below.
                    DecryptDATFiles(dirToExtract);
                }
                catch (Exception)
                {
                    // Any exception in the loop or in decoding gives -4; files already written
                    // stay on disk.
                    success = -4;
                }
                finally
                {
                    br.Close();
                }
            }

            return success;
        }

        #endregion

        private Int32 ReadTOC(String fileName, Boolean isProjectFile)
        {
            Int32 success = 0;
            // Clears the state of any earlier call so records and counts from two packages never
            // mix.
            Reset();
            BinaryReader br = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            try
            {
                // For a project file the marker starts 15 bytes before the end: its 11 bytes plus
                // 4 further bytes after it, so seeking back by pos lands on its first byte.
                Int32 pos = "!DREAMGIRL!".Length + 4; // FieldName "Dreamgirl"  + "version (i.e 1.00)"(len=4)

                // Installation packages may end in zero bytes; the loop counts back to the last
                // nonzero byte. Example: three trailing zeros stop it with i = 4, so pos = 14 and
                // the marker fills the 11 bytes that end just before the zeros.
                if (!isProjectFile)
                {
                    Int32 i = 1;
                    br.BaseStream.Seek(-i, SeekOrigin.End);

                    while (br.ReadByte() == 0)
                    {
                        i++;
                        br.BaseStream.Seek(-i, SeekOrigin.End);
                    }
                    pos = "!DREAMGIRL!".Length + i - 1;
                }

                if (!ReadAndCheckStringAtEnd(br, pos, "!DREAMGIRL!"))
                {
                    success = -2;
                }
                else
                {
                    // Each field lies in front of the one read before it, so offsets only grow:
                    // with pos 15 the version string is read 19 bytes from the end.
                    pos += "1.00".Length;
                    if (!ReadAndCheckStringAtEnd(br, pos, "1.00"))
                    {
                        success = -2;
                    }
                    else
                    {
                        pos += 4;
                        // pos now points at the 4-byte entry count just before the version string,
                        // 23 bytes from the end for a project file.
                        br.BaseStream.Seek(-pos, SeekOrigin.End);
                        fileCount = br.ReadInt32();
                        if (fileCount == 0)
                        {
                            success = -3;
                        }
                        else
                        {
                            ReadFileInfos(br, pos, isProjectFile);
                            br.Close();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any read error maps to -1, including a seek to before the start of a file too
                // short to hold the marker.
                success = -1;
            }
            finally
            {
                br.Close();
            }
            return success;
        }

        /// <summary>
        /// Compares str with the bytes that start offset bytes before the end of the stream,
        /// decoded with Encoding.Default.
        /// </summary>
        private Boolean ReadAndCheckStringAtEnd(BinaryReader br, Int32 offset, String str)
        {
            Boolean success = false;
            br.BaseStream.Seek(-offset, SeekOrigin.End);
            Byte[] bytes = new Byte[str.Length];
            br.BaseStream.Read(bytes, 0, str.Length);
            if (str.Equals(Encoding.Default.GetString(bytes)))
            {
                success = true;
            }
            return success;
        }

        /// <summary>
        /// Walks the table backwards from lastOffset, the start of the entry count. Going toward
        /// the start of the file, each record holds a 4-byte length followed by that many path
        /// bytes, then, for project files only, a second length and a file name, then the
        /// compressed size, the size and the data offset, each 4 bytes wide.
        /// </summary>
        private void ReadFileInfos(BinaryReader br, Int32 lastOffset, Boolean isProjectFile)
        {
            Int32 len = 0;
            Int32 len1 = 0;
            for (Int32 i = fileCount - 1; i >= 0; i--)
            {
                FileInfo file = new FileInfo();
                // Each field is reached by first adding its width to lastOffset and then seeking;
                // the offset field gets no +4 after it because the next record's first +4 covers
                // it.
                lastOffset += 4;

                br.BaseStream.Seek(-lastOffset, SeekOrigin.End);
                len = br.ReadInt32();
                lastOffset += len;
                br.BaseStream.Seek(-lastOffset, SeekOrigin.End);
                Byte[] bytes = new Byte[len];
                br.BaseStream.Read(bytes, 0, len);
                file.Directory = Encoding.Default.GetString(bytes);

                lastOffset += 4;

                if (isProjectFile)
                {
                    br.BaseStream.Seek(-lastOffset, SeekOrigin.End);
                    len1 = br.ReadInt32();
                    lastOffset += len1;
                    br.BaseStream.Seek(-lastOffset, SeekOrigin.End);
                    bytes = new Byte[len1];
                    br.BaseStream.Read(bytes, 0, len1);
                    file.FileName = Encoding.Default.GetString(bytes);

                    lastOffset += 4;
                }
                else
                {
                    // Package records carry only one name string, so it becomes the file name and
                    // Directory is left empty, which makes ExtractOne write the file straight into
                    // the target folder.
                    file.FileName = file.Directory;
                    file.Directory = String.Empty;
                }
                br.BaseStream.Seek(-lastOffset, SeekOrigin.End);
                file.CompressedSize = br.ReadInt32();
                lastOffset += 4;

                br.BaseStream.Seek(-lastOffset, SeekOrigin.End);
                file.Size = br.ReadInt32();
                lastOffset += 4;

                br.BaseStream.Seek(-lastOffset, SeekOrigin.End);
                file.Offset = br.ReadInt32();
                if (!isProjectFile)
				{
					// Package data offsets are moved 4 bytes forward before being stored.
					file.Offset += 4;
				}
                fileInfoList.Add(file);
            }
            // tocSize ends as the distance from the end of the file to the first byte of the
            // earliest record.
            tocSize = lastOffset;
        }

        #region Extraction

        private Int32 ExtractOne(BinaryReader br, Int32 fileIndex, String dir)
        {
            Int32 success = 0;
            try
            {
                String fileDir = fileInfoList[fileIndex].Directory;

                if (String.IsNullOrEmpty(fileDir))
                {
                    fileDir = dir;
                }
                else
                {
                    // Directory holds the relative path including the file name, so the length of
                    // the name is cut off, and the path is expected to start with a separator.
                    // Example: target C:\out, Directory \sub\a.dat and FileName a.dat give fileDir
                    // C:\out\sub\ and fileName C:\out\sub\a.dat.
                    fileDir = dir + fileDir.Substring(0, fileDir.Length - fileInfoList[fileIndex].FileName.Length);
                }

                String fileName = fileDir + fileInfoList[fileIndex].FileName;

                // Both the folder and the full file path must resolve under dir; an entry such as
                // ..\x.dat raises an IOException, which is caught below as -5, before any folder
                // is created or file is opened.
                if (!IsInsideFolder(dir, fileDir) || !IsInsideFolder(dir, fileName))
                {
                    throw new IOException("Package entry lies outside the extraction folder.");
                }

                if (!Directory.Exists(fileDir))
                    Directory.CreateDirectory(fileDir);

                br.BaseStream.Seek((Int64)fileInfoList[fileIndex].Offset, SeekOrigin.Begin);
                Byte[] bytes = new Byte[fileInfoList[fileIndex].CompressedSize];
                br.Read(bytes, 0, fileInfoList[fileIndex].CompressedSize);

                BinaryWriter bw = new BinaryWriter(File.Open(@fileName, FileMode.Create, FileAccess.Write));
                // Bytes written to this zlib ZOutputStream are inflated on their way to the output
                // file, so the file on disk holds the expanded data.
                ZOutputStream stream = new ZOutputStream(bw.BaseStream);

                try
                {
                    stream.Write(bytes, 0, fileInfoList[fileIndex].CompressedSize);
                }
                finally
                {
                    // The zlib stream is closed first so that its remaining output is flushed
                    // before the writer closes the file.
                    stream.Close();
                    bw.Close();
                }

            }
            catch (Exception)
            {
                success = -5;
            }
            return success;
        }

        /// <summary>
        /// Both paths are made absolute and given a trailing separator, and the check is a
        /// case-insensitive prefix match. Example: base C:\out becomes C:\out\, so C:\outside\a.dat
        /// fails, and C:\out\..\a.dat resolves to C:\a.dat\ and fails as well.
        /// </summary>
        private static Boolean IsInsideFolder(String baseDir, String path)
        {
            String basePath = Path.GetFullPath(String.IsNullOrEmpty(baseDir) ? "." : baseDir)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            String fullPath = Path.GetFullPath(String.IsNullOrEmpty(path) ? "." : path);
            if (!fullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                fullPath += Path.DirectorySeparatorChar;
            }
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        private void Reset()
        {
            fileInfoList.Clear();
            fileCount = 0;
            tocSize = 0;
        }


        /// <summary>
        /// This function decrypts the files with *.DAT extension 
        /// </summary>
        /// <param name="folderPath">The Folder Path for the DAT File</param>
        private void DecryptDATFiles(String folderPath)
        {
            String decryptedSectionName;
            Section section;
            Int32 sectionCount;
            IniFile inputFile, outputFile;
            // Only files lying directly in folderPath are scanned; subfolders created by
            // ExtractOne are not visited.
            foreach (String fileName in Directory.GetFiles(folderPath))
            {
                //If extension is DAT, then the function should try to decrypt in case of BOM and excluding ABTag.dat
                if (Path.GetExtension(fileName).ToUpperInvariant().Equals(".DAT")
                    && (!(fileName.ToUpperInvariant().EndsWith("ABTAG.DAT"))))
                {
                    // The encoded text uses only the letters A to P, so IniFile.Read's uppercasing
                    // of section names and its splitting on '=' and ';' leave every encoded string
                    // intact.
                    inputFile = new IniFile();
                    inputFile.Name = fileName;
                    inputFile.Read();

                    outputFile = new IniFile();
                    outputFile.Name = fileName;

                    sectionCount = inputFile.Sections.Values.Count;
                    for (var j = 0; j < sectionCount; j++)
                    {
                        // Section names, keys and values are each decoded separately and copied
                        // into outputFile.
                        section = inputFile.Sections.Values.ElementAt<Section>(j);
                        decryptedSectionName = Decrypt(section.Name);
                        outputFile.AddSection(decryptedSectionName);

                        foreach (String key in section.KeyValueItem.Keys)
                        {
                            outputFile.Sections[decryptedSectionName].KeyValueItem.Add(Decrypt(key), Decrypt(section.KeyValueItem[key]));
                        }
                    }
                    // The file is emptied only after inputFile.Read has loaded it and decoding has
                    // finished, because input and output share the path. FileMode.Truncate
                    // requires the file to exist.
                    FileStream fs = new FileStream(fileName, FileMode.Truncate, FileAccess.Write);
                    fs.Close();
                    fs.Dispose();
                    // Write rebuilds the emptied file from outputFile's sections, so the decoded
                    // text replaces the encoded text at the same path.
                    outputFile.Write();
                }
            }
        }

        private String Encrypt(String strData)
        {
            String encryptedData = String.Empty;
            Int32 lenOfData = strData.Length;
            Int32 lenOfKey = "DREAMGIRL".Length;
            Byte retVal = 0;
            for (int i = 0; i < lenOfData; i++)
            {
                var byteForCurrentChar = (Byte)strData[i];
                var byteOfKeyChar = (Byte)"DREAMGIRL"[i % lenOfKey]; //the mod logic ensures DREAMGIRL is looped for length of the string

                ////xor of key character and current character
                retVal = (Byte)(byteForCurrentChar ^ byteOfKeyChar);

                ////if retVal is 0, 13 or 10 it will result in Enter input or escape sequence, so the original byte is kept
                if (retVal == 0 || retVal == 13 || retVal == 10)
                {
                    retVal = (Byte)strData[i];
                }

                ////The lower 4 bits are added to 65 (ascii of A) to get a character between A and P
                encryptedData = encryptedData + ((Char)((retVal & 0xF) + (long)65));

                ////The upper 4 bits are stored the same way in a second character, so two characters represent a byte
                encryptedData = encryptedData + ((Char)((retVal >> 4) + (long)65));
            }
            return encryptedData;
        }

        /// <summary>
        /// Each pair of characters yields one byte: the first character carries the low four bits
        /// and the second the high four, each as an offset from 'A'. That byte is then XORed with
        /// the next key character. Example: the pair A, B gives 0x10, and XOR with key 'D' (0x44)
        /// gives 0x54.
        /// </summary>
        private String Decrypt(String strData)
        {
            String decryptedData = String.Empty;
            var buf = new List<Byte>();
            Int32 lenOfData = strData.Length;
            Int32 lenOfKey = "DREAMGIRL".Length;
            Byte retVal = 0;
            Byte tempByte1, tempByte2, tempOrByte, tempKeyByte;
            Int32 keyIterator = 0;
            for (var i = 0; i < lenOfData; i += 2)
            {
                tempByte1 = (Byte)((Byte)(strData[i]) - 65);
                tempByte2 = (Byte)((Byte)(strData[i + 1]) - 65);
                tempOrByte = (Byte)((tempByte2 << 4) | (tempByte1));
                tempKeyByte = (Byte)"DREAMGIRL"[keyIterator % lenOfKey];
                retVal = (Byte)(tempOrByte ^ tempKeyByte);

                ////if retVal is 0, 13 or 10 it will result in Enter input or escape sequence, so the original byte is kept
                if (retVal == 0 || retVal == 13 || retVal == 10)
                {
                    retVal = tempOrByte;
                }
                buf.Add(retVal);
                keyIterator++;
            }
            // The collected bytes are turned back into text with Encoding.Default, the same
            // encoding ReadAndCheckStringAtEnd uses.
            decryptedData = Encoding.Default.GetString(buf.ToArray());
            return decryptedData;
        }

        #endregion

        /// <summary>
        /// A private record for one table entry; inside this class its name hides
        /// System.IO.FileInfo.
        /// </summary>
        private class FileInfo
        {
            public String FileName { get; set; }
            public Int32 Size { get; set; }
            public Int32 CompressedSize { get; set; }
            public Int32 Offset { get; set; }
            public String Directory { get; set; }
            public FileInfo()
            { }
        }
    }
}
