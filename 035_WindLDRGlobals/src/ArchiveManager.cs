/*
 * Packs a folder's files into one gzip archive and unpacks it, compresses or restores single files
 * with an embedded name, and keeps a project password in a per-user file. The folder archive is a
 * single gzip stream in which each stored file appears as a text header line
 * "index,relativePath,version,length", then its raw bytes, then a newline byte. Unpacking first
 * inflates the whole archive to a temporary file with UnzipToTempFile, then walks it with ReadLine
 * and WriteFile, checking each target with IsPathInsideFolder. DecompressFiles and ExtractFile
 * also set SysFileName from the restored entry paths, and ZipResult carries paths, sizes and the
 * entry list back to callers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using WindLDR.Globals.Functions;

namespace WindLDR.Globals
{
    /// <summary>
    /// Holds only the working directory path and the last project file name found while unpacking;
    /// each archive call otherwise builds its own streams and ZipResult, so calls share no other
    /// state.
    /// </summary>
    public class ArchiveManager
    {
        /// <summary>
        /// Files with this extension are left out of archives along with .tmp files; the comparison
        /// upper-cases the extension first, so case does not matter.
        /// </summary>
        private const string WINDLDR_COD_EXT = ".COD";
        /// <summary>
        /// Set only through the property; CreateWorkingDirectory returns its new path without
        /// storing it here.
        /// </summary>
        private string workingDirectoryPath = string.Empty;
        /// <summary>
        /// Filled by DecompressFiles and ExtractFile with the name, without extension, of the last
        /// entry whose path contains ".pjw"; stays empty if none does.
        /// </summary>
        private string sysFileName = string.Empty;

        public ArchiveManager() { }

        public string WorkingDirectoryPath { get { return workingDirectoryPath; } set { workingDirectoryPath = value; } }
        public string SysFileName { get { return sysFileName; } }

        /// <summary>
        /// Archives every file under sourceFolder and all its subfolders. Entries in blackList must
        /// be full paths, matched exactly and case-sensitively against each file's FullName.
        /// </summary>
        public ZipResult CompressFolder(string sourceFolder, string destinationFolder, string zipFileName, string[] blackList = null) { return CompressFolder(sourceFolder, "*.*", System.IO.SearchOption.AllDirectories, destinationFolder, zipFileName, true, blackList); }
        /// <summary>
        /// Treats sourceFolder as the folder holding zipFileName, unpacks into destinationFolder
        /// and deletes the temporary inflated file afterwards.
        /// </summary>
        public ZipResult DecompressFiles(string sourceFolder, string destinationFolder, string zipFileName) { return DecompressFiles(sourceFolder, destinationFolder, zipFileName, true); }
        /// <summary>
        /// Creates a hidden folder under applicationDirectoryPath named "~" plus the current time
        /// formatted yyMMddhhmmssffff, on a 12-hour clock, and returns its full path. The path is
        /// not stored in WorkingDirectoryPath; callers set that themselves.
        /// </summary>
        public string CreateWorkingDirectory(string applicationDirectoryPath)
        {
            string workingDirectoryPath, hiddenDirectoryPath = applicationDirectoryPath.ToString();
            System.IO.DirectoryInfo diParent = System.IO.Directory.CreateDirectory(hiddenDirectoryPath + System.IO.Path.DirectorySeparatorChar + "~" + DateTime.Now.ToString("yyMMddhhmmssffff"));
            diParent.Attributes = System.IO.FileAttributes.Hidden;
            workingDirectoryPath = diParent.FullName;
            try
            {
                if (!workingDirectoryPath.Equals(string.Empty))
                    if (System.IO.Directory.Exists(workingDirectoryPath)) { }
            }
            catch { return string.Empty; }
            return workingDirectoryPath;
        }

        /// <summary>
        /// The project password kept on this machine: one file in the application's data folder
        /// (the Talvinia folder under the roaming application data), holding the project name on
        /// the first line and the password, encrypted the way the project stores passwords, in
        /// Base64 on the second.
        /// </summary>
        private const string PROJECT_PASSWORD_FILE_NAME = "ProjectPassword.dat";

        /// <summary>
        /// Builds the path under the roaming application data folder, a fixed folder and the folder
        /// name from GlobalFunctions.GetWindLDRFolderName; load, save, exists and delete all use
        /// this same path.
        /// </summary>
        private static string GetPasswordFilePath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Talvinia", GlobalFunctions.GetWindLDRFolderName(), PROJECT_PASSWORD_FILE_NAME);
        }

        /// <summary>
        /// Only checks that the file is present; its contents are checked when LoadProjectPassword
        /// reads it.
        /// </summary>
        public static bool ExistsPasswordFile()
        {
            return File.Exists(GetPasswordFilePath());
        }

        /// <summary>
        /// Null when no password is kept. A damaged file throws rather than reading as no password.
        /// </summary>
        public static string LoadProjectPassword()
        {
            string filePath = GetPasswordFilePath();
            if (!File.Exists(filePath))
                return null;
            // Read as UTF-8 to match how SaveProjectPassword writes it.
            string[] lines = File.ReadAllLines(filePath, Encoding.UTF8);
            if (lines.Length < 2)
                throw new InvalidDataException("Invalid project password file.");
            // Only the second line is used; the project name on the first line is not compared
            // with anything. A second line that is not valid Base64 makes Convert.FromBase64String
            // throw FormatException.
            return GlobalFunctions.DecryptString(Convert.FromBase64String(lines[1]));
        }

        /// <summary>
        /// Overwrites any existing file, creating the folder first because File.WriteAllLines does
        /// not create it. The name and the Base64 text each end with a line break.
        /// </summary>
        public static void SaveProjectPassword(string projectName, string password)
        {
            string filePath = GetPasswordFilePath();
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            File.WriteAllLines(filePath, new string[] { projectName, Convert.ToBase64String(GlobalFunctions.EncryptString(password)) }, Encoding.UTF8);
        }

        /// <summary>
        /// Does nothing when no file exists.
        /// </summary>
        public static void DeletePasswordFile()
        {
            string filePath = GetPasswordFilePath();
            if (File.Exists(filePath))
                File.Delete(filePath);
        }

        /// <summary>
        /// Lists files with the "*.*" pattern, drops any whose full path is in blackList, then
        /// hands the list to the FileInfo-based overload. An empty list produces a result with
        /// nothing written.
        /// </summary>
        private ZipResult CompressFolder(string sourceFolder, string searchPattern, SearchOption searchOption, string destinationFolder, string zipFileName, bool deleteTempFile, string[] blackList)
        {
            System.IO.DirectoryInfo diParent = new DirectoryInfo(sourceFolder);
            System.IO.FileInfo[] fileListForDir = null;
            if ((blackList == null) || (blackList.Length == 0))
                fileListForDir = diParent.GetFiles("*.*", searchOption);
            else
                fileListForDir = diParent.GetFiles("*.*", searchOption).Where(a => (!(blackList.Contains(a.FullName)))).ToArray();
            return CompressFolder(fileListForDir, sourceFolder, destinationFolder, zipFileName, deleteTempFile);
        }

        /// <summary>
        /// Entry point for an already chosen file list; baseFolder is the prefix removed from each
        /// file's full path to form its stored relative path.
        /// </summary>
        public ZipResult CompressFolder(System.IO.FileInfo[] fileListForDir, string baseFolder, string destinationFolder, string zipFileName) { return CompressFolder(fileListForDir, baseFolder, destinationFolder, zipFileName, true); }
        /// <summary>
        /// Normalises both folders to end with a separator so plain concatenation forms paths.
        /// TempFilePath is recorded as destination plus name-without-extension plus ".tmp", but the
        /// archive itself is written straight to ZipFilePath. With a null or empty list nothing is
        /// written and FileCount stays 0.
        /// </summary>
        private ZipResult CompressFolder(System.IO.FileInfo[] fileListForDir, string baseFolder, string destinationFolder, string zipFileName, bool deleteTempFolder)
        {
            ZipResult zipResult = new ZipResult();
            baseFolder = GlobalFunctions.AppendDirectorySeparator(baseFolder);
            destinationFolder = GlobalFunctions.AppendDirectorySeparator(destinationFolder);
            string tempFilePath = destinationFolder + Path.GetFileNameWithoutExtension(zipFileName) + ".tmp";
            string zipFileFullPath = destinationFolder + zipFileName;
            zipResult.TempFilePath = tempFilePath;
            zipResult.ZipFilePath = zipFileFullPath;

            if ((fileListForDir != null) && (fileListForDir.Length > 0))
            {
                CompressFiles(fileListForDir, baseFolder, zipFileFullPath, zipResult);
            }

            return zipResult;
        }

        /// <summary>
        /// Writes every listed file except .tmp and .COD ones into one gzip stream at
        /// zipFileFullPath, replacing any existing file, and records a ZippedFile for each file
        /// written.
        /// </summary>
        private void CompressFiles(System.IO.FileInfo[] fileListForDir, string baseFolder, string zipFileFullPath, ZipResult zipResult)
        {
            byte[] data;
            string dataInfo = null;
            string version = null;
            int fileIndex = 0;
            string localPath = null;
            string relativePath = null;
            ZippedFile zippedFile = null;
            System.IO.FileStream tempFileStream = null;
            System.IO.FileStream fileStream = null;
            System.IO.Compression.GZipStream gZipStream = null;

            if ((fileListForDir != null) && (fileListForDir.Length > 0))
            {
                try
                {
                    zipResult.FileList = new ZippedFile[fileListForDir.Length];
                    string tempFolder = string.Empty;
                    // GetFolder yields the archive's folder with its trailing separator; GetFolder
                    // of that returns it unchanged, so that folder is created if missing.
                    tempFolder = GetFolder(zipFileFullPath);
                    if (!System.IO.Directory.Exists(tempFolder))
                        System.IO.Directory.CreateDirectory(GetFolder(tempFolder));
                    tempFileStream = new System.IO.FileStream(zipFileFullPath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None, 8192);
                    // leaveOpen is true so the file stream outlives the gzip stream; the finally
                    // block closes the gzip stream first, which writes its remaining compressed
                    // data and trailer before the file is closed.
                    gZipStream = new System.IO.Compression.GZipStream(tempFileStream, System.IO.Compression.CompressionMode.Compress, true);
                    foreach (System.IO.FileInfo fileInfo in fileListForDir)
                    {
                        // Both checks upper-case the extension, so ".tmp", ".Tmp" and ".cod" are
                        // skipped as well.
                        if ((!Path.GetExtension(fileInfo.FullName).ToUpperInvariant().Equals(".TMP")) && (!Path.GetExtension(fileInfo.FullName).ToUpperInvariant().Equals(WINDLDR_COD_EXT)))
                        {
                            try
                            {
                                zippedFile = new ZippedFile();
                                zippedFile.Index = fileIndex;
                                localPath = fileInfo.FullName;
                                // Removes baseFolder wherever it occurs, leaving the path relative
                                // to it: base C:\proj\ and file C:\proj\sub\a.txt give sub\a.txt,
                                // then sub/a.txt after the next line turns separators into "/".
                                relativePath = localPath.Replace(baseFolder, String.Empty);
                                relativePath = relativePath.Replace(Path.DirectorySeparatorChar.ToString(), "/");
                                fileStream = new System.IO.FileStream(localPath, FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                                data = new byte[fileStream.Length];
                                // The whole file is read into memory with one Read call; its
                                // length becomes the header's length field.
                                fileStream.Read(data, 0, data.Length);
                                fileStream.Close();
                                fileStream = null;
                                zippedFile.LocalPath = localPath;
                                zippedFile.RelativePath = relativePath;
                                zippedFile.Length = data.Length;
                                // The version field is always null here, so it stays empty: a
                                // 5-byte file at sub/a.txt as the first entry gives the header
                                // "0,sub/a.txt,,5" followed by a newline.
                                dataInfo = fileIndex.ToString() + "," + relativePath + "," + version + "," + data.Length.ToString() + "\n";
                                byte[] header = System.Text.UTF8Encoding.UTF8.GetBytes(dataInfo);
                                gZipStream.Write(header, 0, header.Length);
                                gZipStream.Write(data, 0, data.Length);
                                // A newline after the data; readers consume it as an empty line
                                // before the next header.
                                gZipStream.WriteByte(10);
                                zippedFile.AddedToTempFile = true;
                                // fileIndex advances only for written files, so FileList slots
                                // match header indexes and, when files were skipped, trailing
                                // slots stay null.
                                zipResult.FileList[fileIndex] = zippedFile;
                                fileIndex += 1;
                            }
                            finally
                            {
                                if (fileStream != null)
                                {
                                    fileStream.Close();
                                    fileStream = null;
                                }
                            }

                            // Reports the bytes in the archive file so far, which excludes data
                            // the gzip stream still holds in its buffer.
                            if (tempFileStream != null)
                                zipResult.TempFileSize = tempFileStream.Length;
                        }
                    }
                }
                finally
                {
                    if (gZipStream != null)
                    {
                        gZipStream.Close();
                        gZipStream.Dispose();
                    }

                    if (tempFileStream != null)
                    {
                        tempFileStream.Close();
                        tempFileStream = null;
                    }
                }
            }

            // FileCount is the number of files actually written, not the length of the input list.
            zipResult.FileCount = fileIndex;
        }

        /// <summary>
        /// Unpacks the whole archive: sourceFilePath is the folder holding zipFileName, and the
        /// inflated copy goes to destinationFolder plus zipFileName plus ".tmp" before entries are
        /// written out one by one.
        /// </summary>
        private ZipResult DecompressFiles(string sourceFilePath, string destinationFolder, string zipFileName, bool deleteTempFile)
        {
            ZipResult zipResult = new ZipResult();
            sourceFilePath = GlobalFunctions.AppendDirectorySeparator(sourceFilePath);
            destinationFolder = GlobalFunctions.AppendDirectorySeparator(destinationFolder);

            string tempFilePath = destinationFolder + zipFileName + ".tmp";
            string zipFileFullPath = sourceFilePath + zipFileName;
            zipResult.TempFilePath = tempFilePath;
            zipResult.ZipFilePath = zipFileFullPath;
            string strline = null;
            string localPath = null;
            string destinationDir = string.Empty;
            ZippedFile zippedFile = null;
            System.IO.FileStream fileStream = null;
            List<ZippedFile> files = new List<ZippedFile>();

            // Any exception during the walk is swallowed, so the result lists only the entries
            // restored before it; a missing archive yields a null stream and an empty result.
            try
            {
                if (!System.IO.Directory.Exists(destinationFolder))
                    System.IO.Directory.CreateDirectory(destinationFolder);

                // Returns the temp file open and positioned at 0, or null when the archive file
                // does not exist; this method then owns and closes it.
                fileStream = UnzipToTempFile(zipFileFullPath, tempFilePath, zipResult);

                if (fileStream != null)
                {
                    while (fileStream.Position != fileStream.Length)
                    {
                        strline = null;
                        // Skips empty lines, which include the newline written after each entry's
                        // data.
                        while (String.IsNullOrEmpty(strline) && (fileStream.Position != fileStream.Length))
                        {
                            strline = ReadLine(fileStream);
                        }
                        if (!String.IsNullOrEmpty(strline))
                        {
                            zippedFile = ZippedFile.GetGZippedFile(strline);

                            // Entries with zero length are not written, so empty files are not
                            // recreated; a null result from GetGZippedFile also skips the line.
                            if ((zippedFile != null) && (zippedFile.Length > 0))
                            {
                                // Stored paths use "/" separators and are joined to the
                                // destination as they are.
                                localPath = destinationFolder + zippedFile.RelativePath;
                                // Entries that resolve outside the destination, such as one whose
                                // path starts with "../", are not written; the stream moves past
                                // their data, clamped to the bytes left, so the walk resumes at
                                // the next header.
                                if (!IsPathInsideFolder(destinationFolder, localPath))
                                {
                                    fileStream.Seek(Math.Min(zippedFile.Length, fileStream.Length - fileStream.Position), System.IO.SeekOrigin.Current);
                                    continue;
                                }
                                files.Add(zippedFile);
                                destinationDir = GetFolder(localPath);
                                if (!System.IO.Directory.Exists(destinationDir))
                                    System.IO.Directory.CreateDirectory(destinationDir);
                                zippedFile.LocalPath = localPath;
                                // Reads exactly Length bytes from the current position, leaving
                                // the stream at the newline that ends the entry.
                                WriteFile(fileStream, zippedFile.Length, localPath);
                                zippedFile.IsRestored = true;
                                // Every entry path containing ".pjw" overwrites SysFileName, so
                                // the last such entry wins.
                                if (zippedFile.LocalPath.Contains(".pjw"))
                                    sysFileName = Path.GetFileNameWithoutExtension(zippedFile.LocalPath);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream = null;
                }
            }

            try
            {
                // The temp file is removed even when the walk failed; File.Delete does nothing if
                // it was never created, while any other delete error propagates to the caller.
                if (deleteTempFile)
                {
                    System.IO.File.Delete(tempFilePath);
                    zipResult.IsTempFileDeleted = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // FileList stays null and FileCount 0 when nothing was restored.
            if (files.Count > 0)
            {
                zipResult.FileCount = files.Count;
                zipResult.FileList = files.ToArray();
            }
            return zipResult;
        }

        /// <summary>
        /// Walks the archive like DecompressFiles but writes only the entry whose stored relative
        /// path equals fileToExtract, ignoring case; fileToExtract must use the stored "/"
        /// separators. Every other entry inside the destination is skipped yet still listed and
        /// marked IsRestored, and folders are created for all of them.
        /// </summary>
        public ZipResult ExtractFile(string sourceFilePath, string destinationFolder, string zipFileName, string fileToExtract, bool deleteTempFile)
        {
            ZipResult zipResult = new ZipResult();
            sourceFilePath = GlobalFunctions.AppendDirectorySeparator(sourceFilePath);
            destinationFolder = GlobalFunctions.AppendDirectorySeparator(destinationFolder);

            string tempFilePath = destinationFolder + zipFileName + ".tmp";
            string zipFileFullPath = sourceFilePath + zipFileName;
            zipResult.TempFilePath = tempFilePath;
            zipResult.ZipFilePath = zipFileFullPath;
            string strline = null;
            string localPath = null;
            string destinationDir = string.Empty;
            ZippedFile zippedFile = null;
            System.IO.FileStream fileStream = null;
            System.Collections.ArrayList files = new System.Collections.ArrayList();
            try
            {
                if (!System.IO.Directory.Exists(destinationFolder))
                    System.IO.Directory.CreateDirectory(destinationFolder);

                // The whole archive is inflated to the temp file even though only one entry is
                // written.
                fileStream = UnzipToTempFile(zipFileFullPath, tempFilePath, zipResult);

                if (fileStream != null)
                {
                    while (fileStream.Position != fileStream.Length)
                    {
                        strline = null;
                        while (String.IsNullOrEmpty(strline) && (fileStream.Position != fileStream.Length))
                        {
                            strline = ReadLine(fileStream);
                        }
                        if (!String.IsNullOrEmpty(strline))
                        {
                            zippedFile = ZippedFile.GetGZippedFile(strline);
                            if ((zippedFile != null) && (zippedFile.Length > 0))
                            {
                                localPath = destinationFolder + zippedFile.RelativePath;
                                if (!IsPathInsideFolder(destinationFolder, localPath))
                                {
                                    fileStream.Seek(Math.Min(zippedFile.Length, fileStream.Length - fileStream.Position), System.IO.SeekOrigin.Current);
                                    continue;
                                }

                                files.Add(zippedFile);
                                destinationDir = GetFolder(localPath);
                                if (!System.IO.Directory.Exists(destinationDir))
                                    System.IO.Directory.CreateDirectory(destinationDir);

                                zippedFile.LocalPath = localPath;
                                if (String.Compare(zippedFile.RelativePath, fileToExtract, true) == 0)
                                    WriteFile(fileStream, zippedFile.Length, localPath);
                                else
                                    fileStream.Seek(zippedFile.Length, System.IO.SeekOrigin.Current);

                                zippedFile.IsRestored = true;
                                if (zippedFile.LocalPath.Contains(".pjw"))
                                    sysFileName = Path.GetFileNameWithoutExtension(zippedFile.LocalPath);
                            }
                        }
                    }

                    if (files.Count > 0)
                        zipResult.FileList = new ZippedFile[files.Count];

                    for (int i = 0; i < files.Count; i++)
                        zipResult.FileList[i] = (ZippedFile)files[i];
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream = null;
                }
            }

            try
            {
                if (deleteTempFile)
                {
                    System.IO.File.Delete(tempFilePath);
                    zipResult.IsTempFileDeleted = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // FileCount counts every listed entry, not only the one written.
            zipResult.FileCount = files.Count;
            if (zipResult.FileList != null)
                files.CopyTo(zipResult.FileList);
            return zipResult;
        }

        /// <summary>
        /// Reads up to 4096 bytes, finds the first newline byte, moves the stream to just after it
        /// and returns the UTF-8 text before it. For "0,a.txt,,5" plus a newline, index is 10 and
        /// the position advances by 11.
        /// </summary>
        private string ReadLine(System.IO.FileStream sourceFileStream)
        {
            byte[] buffer = new byte[4096];
            byte returnByte = 10;
            int index = 0;
            long currentPosition = sourceFileStream.Position;
            sourceFileStream.Read(buffer, 0, 4096);
            for (int i = 0; i < 4096; i++)
            {
                if (buffer[i] == returnByte)
                    break;
                index++;
            }
            sourceFileStream.Position = currentPosition + index + 1;
            return System.Text.UTF8Encoding.UTF8.GetString(buffer, 0, index);
        }

        /// <summary>
        /// Reads one byte at a time up to a newline and returns the UTF-8 text before it;
        /// exceptions are written to the console and the text read so far, less its last byte, is
        /// returned.
        /// </summary>
        private string ReadZipStreamLine(System.IO.Compression.GZipStream sourceFileStream)
        {
            byte[] buffer = new byte[4096];
            byte lastByte = 0;
            byte returnByte = 10;
            int index = 0;
            try
            {
                while (lastByte != returnByte)
                {
                    lastByte = (byte)sourceFileStream.ReadByte();
                    buffer[index] = lastByte;
                    index++;
                }
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
            }

            return System.Text.UTF8Encoding.UTF8.GetString(buffer, 0, index - 1);
        }

        /// <summary>
        /// Copies fileLength bytes from the source's current position into a new or overwritten
        /// file at filePath, creating its folder when missing. The whole entry is buffered in
        /// memory.
        /// </summary>
        private void WriteFile(System.IO.FileStream sourceFileStream, int fileLength, string filePath)
        {
            System.IO.FileStream fileStream = null;

            try
            {
                string folder = GetFolder(filePath);
                // GetFolder returns the input unchanged when it has no separator; the folder !=
                // filePath test stops the file path itself being created as a directory.
                if ((!String.IsNullOrEmpty(folder)) && (folder != filePath) && (!System.IO.Directory.Exists(folder)))
                    System.IO.Directory.CreateDirectory(folder);
                byte[] buffer = new byte[fileLength];
                sourceFileStream.Read(buffer, 0, fileLength);
                fileStream = new System.IO.FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
                fileStream.Write(buffer, 0, buffer.Length);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Flush();
                    fileStream.Close();
                    fileStream = null;
                }
            }
        }

        /// <summary>
        /// Resolves both paths to full form and checks that the file path starts with the folder
        /// path plus a trailing separator, ignoring case. The added separator keeps C:\out2\a.txt
        /// from matching folder C:\out. A path that cannot be resolved counts as outside.
        /// </summary>
        private bool IsPathInsideFolder(string folder, string filePath)
        {
            try
            {
                string root = System.IO.Path.GetFullPath(String.IsNullOrEmpty(folder) ? "." : folder);
                if (!root.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                    root += System.IO.Path.DirectorySeparatorChar;
                string fullPath = System.IO.Path.GetFullPath(filePath);
                return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the text up to and including the last directory separator, so C:\a\b.txt gives
        /// C:\a\; a path without one is returned unchanged.
        /// </summary>
        private string GetFolder(string filePath)
        {
            string folderName = filePath;
            int folderIndex = filePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            if (folderIndex != -1)
            {
                folderName = filePath.Substring(0, folderIndex + 1);
            }
            return folderName;
        }

        /// <summary>
        /// Inflates the whole gzip file into a temp file in 4096-byte chunks and returns the temp
        /// stream still open, positioned at 0, with TempFileSize and ZipFileSize recorded; the
        /// caller must close it. Returns null if the archive does not exist; on failure the streams
        /// are closed and the exception rethrown.
        /// </summary>
        private System.IO.FileStream UnzipToTempFile(string zipFilePath, string tempFilePath, ZipResult zipResult)
        {
            System.IO.FileStream zipfileStream = null;
            System.IO.Compression.GZipStream uncompressStream = null;
            System.IO.FileStream tempFileStream = null;
            if (System.IO.File.Exists(zipFilePath))
            {
                byte[] buffer = new byte[4096];
                int readLength = 0;
                try
                {
                    zipfileStream = new System.IO.FileStream(zipFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                    zipResult.ZipFileSize = zipfileStream.Length;
                    tempFileStream = new System.IO.FileStream(tempFilePath, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
                    // leaveOpen is true, so the archive file is closed separately in the finally
                    // block.
                    uncompressStream = new System.IO.Compression.GZipStream(zipfileStream, System.IO.Compression.CompressionMode.Decompress, true);
                    do
                    {
                        readLength = uncompressStream.Read(buffer, 0, 4096);
                        if (readLength != 0) { tempFileStream.Write(buffer, 0, readLength); }
                    } while (readLength != 0);
                }
                catch (Exception ex)
                {
                    if (uncompressStream != null) { uncompressStream.Close(); uncompressStream = null; }
                    if (tempFileStream != null) { tempFileStream.Close(); tempFileStream = null; }
                    throw ex;
                }
                finally
                {
                    if (uncompressStream != null) { uncompressStream.Close(); uncompressStream = null; }
                    if (tempFileStream != null) { zipResult.TempFileSize = tempFileStream.Length; tempFileStream.Position = 0; }
                    if (zipfileStream != null) { zipfileStream.Close(); zipfileStream = null; }
                }
            }
            return tempFileStream;
        }

        /// <summary>
        /// Truncated percentage of size saved: 1000 bytes inflated and 250 compressed give (1000 -
        /// 250) / 1000 * 100 = 75.
        /// </summary>
        private int GetCompressionPercent(long tempDataLenght, long ZippedDataLength)
        {
            double tempLength = tempDataLenght;
            double zippedLength = ZippedDataLength;
            double percentage = 100;
            int compressRatio = (int)((((tempLength - zippedLength) / tempLength) * percentage));
            return compressRatio;
        }

        /// <summary>
        /// Single-file format, separate from the folder archive: a gzip stream holding the source
        /// file name and a newline, then the file's bytes. When decompressing, destinationFilePath
        /// is a folder prefix joined to the stored name by concatenation, so it needs a trailing
        /// separator. Any exception is written to the console and reported as false.
        /// </summary>
        public bool CompressDecompressFile(string sourceFilePath, string destinationFilePath, bool compress)
        {
            try
            {
                System.IO.FileStream sourceFile = null;
                System.IO.FileStream destinationFile = null;

                if (compress)
                {
                    sourceFile = new System.IO.FileStream(sourceFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    try { destinationFile = new System.IO.FileStream(destinationFilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write); }
                    catch { sourceFile.Close(); throw; }
                    // A false from CompressFile closes both streams and returns false without
                    // throwing.
                    if (!CompressFile(sourceFile, destinationFile, System.IO.Path.GetFileName(sourceFilePath))) { sourceFile.Close(); destinationFile.Close(); return false; }
                }
                else
                {
                    // The name is read through a separate open of the source file before the main
                    // streams are opened.
                    string fileName = GetFileNameFromStream(sourceFilePath);
                    // Rejects names that are empty, carry any directory part or are "..", so the
                    // output lands directly in the destination folder.
                    if (String.IsNullOrEmpty(fileName) || fileName != System.IO.Path.GetFileName(fileName) || fileName == "..")
                        throw new System.IO.IOException("Invalid file name in compressed file.");
                    sourceFile = new System.IO.FileStream(sourceFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    try { destinationFile = new System.IO.FileStream(destinationFilePath + fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write); }
                    catch { sourceFile.Close(); throw; }
                    if (!DeCompressFile(sourceFile, destinationFile)) { sourceFile.Close(); destinationFile.Close(); return false; }
                }
                sourceFile.Close(); destinationFile.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
            return true;
        }

        private bool CompressFile(System.IO.Stream source, System.IO.Stream destination, string sourceFileName)
        {
            try
            {
                // The gzip stream is created without leaveOpen, so disposing it also closes the
                // destination; the later Close calls in CompressDecompressFile then have no
                // further effect.
                using (System.IO.Compression.GZipStream outStream = new System.IO.Compression.GZipStream(destination, System.IO.Compression.CompressionMode.Compress))
                {
                    CopyStream(source, outStream, System.IO.Compression.CompressionMode.Compress, sourceFileName);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
            return true;
        }

        private bool DeCompressFile(System.IO.Stream source, System.IO.Stream destination)
        {
            try
            {
                // Disposing the gzip stream here also closes the source file stream.
                using (System.IO.Compression.GZipStream inStream = new System.IO.Compression.GZipStream(source, System.IO.Compression.CompressionMode.Decompress))
                {
                    CopyStream(inStream, destination, System.IO.Compression.CompressionMode.Decompress, string.Empty);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Compress mode first writes the UTF-8 file name and a newline; decompress mode discards
        /// input up to and including the first newline. Both then copy the rest in 4096-byte blocks
        /// until Read returns 0.
        /// </summary>
        private void CopyStream(System.IO.Stream inputStream, System.IO.Stream outputStream, System.IO.Compression.CompressionMode compressionMode, string sourceFileName)
        {
            byte lastByte = 0;
            if (compressionMode == System.IO.Compression.CompressionMode.Compress)
            {
                byte[] sourceFileNameBytes = System.Text.UTF8Encoding.UTF8.GetBytes(sourceFileName);
                outputStream.Write(sourceFileNameBytes, 0, sourceFileNameBytes.Length);
                outputStream.WriteByte(10);
            }
            else
                while (lastByte != 10)
                    lastByte = (byte)inputStream.ReadByte();


            byte[] bytes = new byte[4096];
            int n;
            while ((n = inputStream.Read(bytes, 0, bytes.Length)) != 0)
            {
                outputStream.Write(bytes, 0, n);
            }
        }

        /// <summary>
        /// Inflates just far enough to read the first line and returns its UTF-8 text without the
        /// newline, closing both streams before returning.
        /// </summary>
        private string GetFileNameFromStream(string sourceFilePath)
        {
            byte lastByte = 0;
            byte[] buffer = new byte[4096];
            byte returnByte = 10;
            int index = 0;
            System.IO.FileStream fileStream = new System.IO.FileStream(sourceFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            using (System.IO.Compression.GZipStream inStream = new System.IO.Compression.GZipStream(fileStream, System.IO.Compression.CompressionMode.Decompress))
            {
                while (lastByte != returnByte)
                {
                    lastByte = (byte)inStream.ReadByte();
                    buffer[index] = lastByte;
                    index++;
                }
                if (inStream != null)
                {
                    inStream.Close();
                    fileStream.Close();
                }
            }

            return System.Text.UTF8Encoding.UTF8.GetString(buffer, 0, index - 1);
        }
    }

    /// <summary>
    /// Result holder filled by the archive methods: archive and temp paths, their sizes, the entry
    /// list and its count, and whether the temp file was removed. CompressionPercent is not set by
    /// ArchiveManager.
    /// </summary>
    public class ZipResult
    {
        private ZippedFile[] fileList = null;
        private int filecount = 0;
        private long tempFileSize = 0;
        private long zipFileSize = 0;
        private int compressionPercent = 0;
        private string tempFileName = string.Empty;
        private string zipFileName = string.Empty;
        private bool tempFileDeleted = false;

        public ZipResult() { }
        public ZippedFile[] FileList { get { return fileList; } set { fileList = value; } }
        /// <summary>
        /// After compressing, FileList may hold trailing null slots, so iterate up to FileCount
        /// rather than FileList.Length.
        /// </summary>
        public int FileCount { get { return filecount; } set { filecount = value; } }
        public long TempFileSize { get { return tempFileSize; } set { tempFileSize = value; } }
        public long ZipFileSize { get { return zipFileSize; } set { zipFileSize = value; } }
        public int CompressionPercent { get { return compressionPercent; } set { compressionPercent = value; } }
        public string TempFilePath { get { return tempFileName; } set { tempFileName = value; } }
        public string ZipFilePath { get { return zipFileName; } set { zipFileName = value; } }
        public bool IsTempFileDeleted { get { return tempFileDeleted; } set { tempFileDeleted = value; } }
    }
}
