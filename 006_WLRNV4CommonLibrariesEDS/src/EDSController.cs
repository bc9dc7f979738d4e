/*
 * Locates EDS files for two import types, WindLDR-registered under the user's application data
 * folder and project-registered under the project temporary folder, and copies, imports, compares
 * and deletes them there. Importing a file first checks whether its name already exists in the
 * target folder, then hands parsing to EDSDataManager.ReadEDSFile, and finally copies the source
 * under the name that call leaves in newFileName. Parsed data lives in the shared
 * EDSDataManager.Instance.EDSData dictionary, keyed by file name and import type, which the bulk
 * import, comparison and project cleanup read or clear. Folder paths come from
 * EDSManager.Instance, so it must be set up before any call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace WLRNV4CommonLibraries.EDS
{
    public static class EDSController
    {
        /// <summary>
        /// WindLDR登録済みEDSフォルダ名取得
        /// </summary>
        /// <remarks>
        /// アプリケーションデータフォルダからの相対パスで取得
        /// </remarks>
        /// <returns>WindLDR登録済みEDSフォルダ名</returns>
        public static string GetEDSWindLDRegisteredFolderName()
        {
            // The parts are joined by plain concatenation, so the path is only well formed if
            // FolderPath starts and ends with a directory separator; the result has no trailing
            // separator, which is why callers append DirectorySeparatorChar.
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + EDSManager.Instance.FolderPath + EDSConstants.EDSImportFolder;
        }

        /// <summary>
        /// プロジェクト登録済みEDSフォルダ名取得
        /// </summary>
        /// <returns>プロジェクト登録済みEDSフォルダ名</returns>
        public static string GetEDSProjectRegisterdFolderName()
        {
            // Path.Combine inserts the separator between the temporary folder and EDS; the result
            // has no trailing separator.
            return Path.Combine(EDSManager.Instance.FuncProjectTemporaryFolderPath(), EDSConstants.EDSImportFolder);
        }

        /// <summary>
        /// EDSファイルフルパス名取得
        /// </summary>
        /// <param name="importType">取込種別</param>
        /// <param name="fileNameOnly">EDSファイル名</param>
        /// <remarks>
        /// フルパス名で取得
        /// </remarks>
        /// <returns>EDSファイルフルパス名</returns>
        public static string GetEDSFileFullPath(string fileNameOnly, EnumEDSImportType importType)
        {
            string fullPath;
            if (importType == EnumEDSImportType.WindLDRRegistered)
            {
                fullPath =  GetEDSWindLDRegisteredFolderName() + Path.DirectorySeparatorChar + fileNameOnly;
            }
            else if (importType == EnumEDSImportType.ProjectRegistered)
            {
                fullPath = Path.Combine(GetEDSProjectRegisterdFolderName(), fileNameOnly);
            }
            else
            {
                // Import types other than the two registered ones yield an empty string instead of
                // a path, so callers must check for it.
                return string.Empty;
            }
            return fullPath;
        }

        /// <summary>
        /// EDSファイルの存在チェック
        /// </summary>
        /// <param name="importType">取込種別</param>
        /// <param name="fileNameOnly">EDSファイル名</param>
        /// <remarks>
        /// ファイル名のみで検索
        /// </remarks>
        /// <returns>true:存在, false:存在しない</returns>
        public static bool EDSFileExist(string fileNameOnly, EnumEDSImportType importType)
        {
            string fullPath;
            if (importType == EnumEDSImportType.WindLDRRegistered)
            {
                fullPath = GetEDSWindLDRegisteredFolderName() + Path.DirectorySeparatorChar + fileNameOnly;
            }
            else if (importType == EnumEDSImportType.ProjectRegistered)
            {
                // This looks in the EDS subfolder of the project temporary folder, the same one
                // EDSFileCopy uses.
                fullPath = EDSManager.Instance.FuncProjectTemporaryFolderPath() + EDSConstants.EDSImportFolder + Path.DirectorySeparatorChar + fileNameOnly;
            }
            else
            {
                // An unknown import type reports false without touching the disk.
                return false;
            }
            return File.Exists(fullPath);
        }

        /// <summary>
        /// EDSデータの物理コピー
        /// </summary>
        /// <param name="srcFullPathName">コピーもとファイル名</param>
        /// <param name="importType">取込種別</param>
        /// <param name="isOverWriteCopy">上書きコピー可否</param>
        /// <param name="newFileName">コピー後のファイル名</param>
        /// <returns>true:成功、false:失敗</returns>
        public static bool EDSFileCopy(string srcFullPathName, EnumEDSImportType importType, bool isOverWriteCopy, string newFileName)
        {
            // Every exception from folder creation, copying or the attribute change is logged
            // through ActAddErrorLog and turned into a false result.
            try
            {
                string path;
                if (importType == EnumEDSImportType.WindLDRRegistered)
                {
                    path = GetEDSWindLDRegisteredFolderName() + Path.DirectorySeparatorChar;
                }
                else if (importType == EnumEDSImportType.ProjectRegistered)
                {
                    path = EDSManager.Instance.FuncProjectTemporaryFolderPath() + EDSConstants.EDSImportFolder + Path.DirectorySeparatorChar;
                }
                else
                {
                    return false;
                }
                // The target folder is created on demand; Directory.CreateDirectory also creates
                // any missing parent folders.
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                string dstFullPathName = path + newFileName;
                // When the source already is the destination, as when a file is re-imported from
                // its own folder, the copy is skipped and the method still returns true.
                if (srcFullPathName != dstFullPathName)
                {
                    // With isOverWriteCopy false, an existing destination makes File.Copy throw
                    // IOException, which ends up logged and returned as false.
                    File.Copy(srcFullPathName, dstFullPathName, isOverWriteCopy);
                    FileInfo fi = new FileInfo(dstFullPathName);
                    // If the copy carries the read-only attribute, the XOR clears exactly that
                    // bit, since the check guarantees it is set; all other attributes stay.
                    if ((fi.Attributes & FileAttributes.ReadOnly) > 0)
                    {
                        fi.Attributes = fi.Attributes ^ FileAttributes.ReadOnly;
                    }
                }
            }
            catch (Exception ex)
            {
                EDSManager.Instance.ActAddErrorLog(ex.Message, ex.StackTrace);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 指定のフォルダのEDSファイルを最新化する
        /// </summary>
        /// <param name="importType">取込種別</param>
        ///<param name="isEnableForcedImport">強制インポートするか</param>
        /// <returns>エラーコード</returns>
        public static EnumEDSExitCode ImportEDSFilesFromAnyFolder(EnumEDSImportType importType, bool isEnableForcedImport)
        {
            Dictionary<Tuple<string, EnumEDSImportType>, EDSDATA> edsDataDictionary = EDSDataManager.Instance.EDSData;
            if (edsDataDictionary == null)
            {
                // With no dictionary there is nothing to compare against, so no file is read and
                // NOERROR is returned.
                return EnumEDSExitCode.NOERROR;
            }

            //ファイル一覧の取得
            string path = string.Empty;
            // Any import type other than ProjectRegistered scans the WindLDR folder, unlike the
            // other methods here, which reject unknown types.
            if (importType == EnumEDSImportType.ProjectRegistered)
            {
                path = EDSManager.Instance.FuncProjectTemporaryFolderPath() + EDSConstants.EDSImportFolder + Path.DirectorySeparatorChar;
            }
            else
            {
                path = GetEDSWindLDRegisteredFolderName();
            }
            if (!Directory.Exists(path))
	        {
                Directory.CreateDirectory(path);
	        }

			// Only top-level .eds files are taken, sorted by full path so files are imported in a
			// repeatable order.
			IEnumerable<string> files = Directory.EnumerateFiles(path, "*" + EDSConstants.EDSFileExtension, SearchOption.TopDirectoryOnly).OrderBy<string, string>(s => s);
			foreach (var fullPathName in files)
			{
				// The key uses the bare file name, matching how entries are keyed in EDSData.
				Tuple<string, EnumEDSImportType> tupleKey = new Tuple<string, EnumEDSImportType>(Path.GetFileName(fullPathName), importType);
				//登録済みのフォルダにEDSファイルが存在していた場合
				if (edsDataDictionary.ContainsKey(tupleKey))
				{
					//取込種別が一致、かつ、強制インポートの場合のみ、削除してインポートする
					if (edsDataDictionary[tupleKey].EDSImportType == importType && isEnableForcedImport)
					{
						edsDataDictionary.Remove(tupleKey);
					}
					else
					{
						continue;
					}
				}
				string newFileName = string.Empty;
				// Forced import is always passed as true, so ImportEDSOneFile skips its existence
				// check and the copy overwrites any file of the same name.
				EnumEDSExitCode exitCode = EDSController.ImportEDSOneFile(fullPathName, importType, ref newFileName, true);
            }
			return EnumEDSExitCode.NOERROR;
		}

        /// <summary>
        /// EDSファイルの取り込み
        /// </summary>
        /// <param name="importType">取込種別</param>
        /// <param name="fullPathName">EDSファイルフルパス名</param>
        /// <param name="isEnableForcedImport">強制インポートするか</param>
        /// <param name="newFileName">インポート後のファイル名</param>
        /// <returns>EnumEDSExitCode</returns>
        public static EnumEDSExitCode ImportEDSOneFile(string fullPathName, EnumEDSImportType importType, ref string newFileName, bool isEnableForcedImport)
        {
            // Existence is judged by the source file name alone, looked up in the target folder of
            // the chosen import type.
            bool isEDSExist = EDSFileExist(Path.GetFileName(fullPathName), importType);

            // Without forced import, a same-named file in the target folder stops the import with
            // ALREADYEXISTS before any parsing.
            if (false == isEnableForcedImport)
            {
                if (isEDSExist)
                {
                    return EnumEDSExitCode.ALREADYEXISTS;
                }
            }
            // Parsing runs before the copy, so a file that fails to parse never reaches the
            // registered folder; the copy uses the name ReadEDSFile leaves in newFileName.
            EnumEDSExitCode exitCode = EDSDataManager.Instance.ReadEDSFile(fullPathName, ref newFileName, importType, true);
            if (exitCode != EnumEDSExitCode.NOERROR)
            {
                return exitCode;
			}

            // isEnableForcedImport doubles as the overwrite flag, so a forced import replaces the
            // existing file.
            if (false == EDSController.EDSFileCopy(fullPathName, importType, isEnableForcedImport, newFileName))
            {
                return EnumEDSExitCode.EDSFileCopyError;
            }

            return EnumEDSExitCode.NOERROR;
        }

        /// <summary>
        /// Calls ReadEDSFile with its last argument false, only to learn the name the file would be
        /// stored under, and passes the parse result back unchanged.
        /// </summary>
        public static EnumEDSExitCode GetNewFileName(string fullPathName, EnumEDSImportType importType, ref string newFileName)
        {
            string orgFileName = Path.GetFileName(fullPathName);
            var res = EDSDataManager.Instance.ReadEDSFile(fullPathName, ref newFileName, importType, false);
            if (res != EnumEDSExitCode.NOERROR)
            {
                return res;
            }

            EnumEDSExitCode exitCode = EnumEDSExitCode.NOERROR;
            return exitCode;
        }

        /// <summary>
        /// Returns true when either the WindLDR copy or the project copy is missing from EDSData;
        /// only when both exist are their serialized bytes compared, and the result tells whether
        /// they are the same.
        /// </summary>
        public static bool CompareToEDSProjectAndApp(string edsFilename)
        {
            var edsDataManager = EDSDataManager.Instance;
            var windLDRRegisteredEDSKey = new Tuple<string, EnumEDSImportType>(edsFilename, EnumEDSImportType.WindLDRRegistered);
            var projectRegisteredEDSKey = new Tuple<string, EnumEDSImportType>(edsFilename, EnumEDSImportType.ProjectRegistered);

            if (!edsDataManager.EDSData.ContainsKey(windLDRRegisteredEDSKey) || !edsDataManager.EDSData.ContainsKey(projectRegisteredEDSKey))
            {
                return true;
            }

            byte[] windLDRRegisteredEDSBin = EDSDataCompare.SerializeEDSData(edsDataManager.EDSData[windLDRRegisteredEDSKey]) as byte[];
            byte[] projectRegisteredEDSBin = EDSDataCompare.SerializeEDSData(edsDataManager.EDSData[projectRegisteredEDSKey]) as byte[];
            bool edsSame = EDSDataCompare.compareBinaryEDSData(windLDRRegisteredEDSBin, projectRegisteredEDSBin);

            return edsSame;
        }

        /// <summary>
        /// プロジェクトのEDS情報を削除しEDSDataも空にする
        /// </summary>
        public static bool DeleteEDSInfoInProject()
        {
            // A failed delete does not stop the loop; each failure is logged and makes the result
            // false, and only top-level files are removed while the folder itself stays.
            bool isSuccess = true;

            string path = GetEDSProjectRegisterdFolderName();
            if (Directory.Exists(path))
            {
                foreach (string FileName in Directory.GetFiles(path))
                {
                    try
                    {
                        File.Delete(FileName);
                    }
                    catch (Exception ex)
                    {
                        EDSManager.Instance.ActAddErrorLog("DeleteEDSInfoInProject: " + ex.Message, ex.StackTrace);
                        isSuccess = false;
                    }
                }
            }

            // The in-memory EDS data is cleared even when a delete failed or the folder did not
            // exist.
            EDSDataManager.Instance.ClearEDSData();

            return isSuccess;
        }

        /// <summary>
        /// コピーするEDSファイルのファイル名を存在チェックしてコピーし、コピーできなかったファイルのメッセージを作成する
        /// </summary>
        /// <param name="EDSFileNameList">コピーするEDSファイル名リスト</param>
        /// <param name="messageFormat">メッセージ内の改行記号（WindowsForms:\r\n  WPF:\n）</param>
        /// <returns>コピーできなかったEDSファイルを読み込むメッセージ</returns>
        public static List<string> CheckAndCopyEDSFile(List<string> EDSFileNameList, string messageFormat)
        {
            var pasterEDSFileMessage = new List<string>();

            for (int index = 0; index < EDSFileNameList.Count(); index++)
            {
                // Null or empty names are skipped here and in the message pass below.
                if (string.IsNullOrEmpty(EDSFileNameList[index]))
                {
                    continue;
                }
                string destinationPath = EDSManager.Instance.FuncProjectTemporaryFolderPath() + EDSConstants.EDSImportFolder + Path.DirectorySeparatorChar;
                string sourcePath = GetEDSWindLDRegisteredFolderName() + Path.DirectorySeparatorChar;
                string destinationFile = destinationPath + EDSFileNameList[index];

                // A name already present in the project folder is not copied again, so a name
                // listed twice is copied only once.
                if (!File.Exists(destinationFile))
                {
                    if (!Directory.Exists(destinationPath))
                    {
                        Directory.CreateDirectory(destinationPath);
                    }

                    DirectoryInfo sourceInfo = new DirectoryInfo(sourcePath);
                    // The source folder is scanned for a file whose name equals the listed name
                    // exactly; if none does, nothing is copied and the name is reported in the
                    // second pass.
                    var files = sourceInfo.GetFiles("*" + EDSConstants.EDSFileExtension, SearchOption.TopDirectoryOnly);
                    foreach (FileInfo fi in files)
                    {
                        if (Path.GetFileName(fi.FullName) != EDSFileNameList[index])
                        {
                            continue;
                        }
                        // This copy is not guarded, so a missing source folder or a copy error
                        // throws out of the method.
                        File.Copy(fi.FullName, destinationPath + EDSFileNameList[index]);
					}
				}
            }

            // The second pass reports every non-empty name that is still absent from the project
            // folder after copying.
            for (int index = 0; index < EDSFileNameList.Count(); index++)
            {
                if ((!string.IsNullOrEmpty(EDSFileNameList[index]))
                    && (!File.Exists(EDSManager.Instance.FuncProjectTemporaryFolderPath() + EDSConstants.EDSImportFolder + Path.DirectorySeparatorChar + EDSFileNameList[index])))
                {
                    // The name without extension is split on underscores; with more than six parts
                    // the first seven become the fields, so 1_12_3_4_5_6_7.eds gives VendCode 1,
                    // ProdType 12, ProdCode 3, MajRev 4, MinRev 5 and FileRevision 6.7, while
                    // fewer parts leave only messageFormat.
                    string[] divide = Path.GetFileNameWithoutExtension(EDSFileNameList[index]).Split('_');
                    string message = messageFormat;
                    if (divide.Length > 6)
                    {
                        message += "VendCode " + divide[0] + ",";
                        message += "ProdType " + divide[1] + ",";
                        message += "ProdCode " + divide[2] + ",";
                        message += "MajRev " + divide[3] + ",";
                        message += "MinRev " + divide[4] + ",";
                        message += "FileRevision " + divide[5] + "." + divide[6];
                    }
                    pasterEDSFileMessage.Add(message);
                }
            }

            return pasterEDSFileMessage;
        }

        /// <summary>
        /// ネットワーク設定で取り込んだEDSファイルが存在するかを検査する
        /// </summary>
        /// <param name="fullPathName">EDSファイルフルパス名</param>
        /// <param name="importType">取込種別</param>
        /// <returns>true:存在, false:存在しない</returns>
        public static bool DoesImportedEDSfileExist(string fullPathName, EnumEDSImportType importType)
        {
            // The original name is checked first; if it is absent, the file is parsed without
            // importing to learn its stored name, and that name is checked instead, with a parse
            // failure counting as not found.
            if (EDSController.EDSFileExist(Path.GetFileName(fullPathName), importType))
            {
                return true;
            }
            string newFileName = string.Empty;
            if (EnumEDSExitCode.NOERROR != EDSDataManager.Instance.ReadEDSFile(fullPathName, ref newFileName, importType, false))
            {
                return false;
            }
            return EDSController.EDSFileExist(newFileName, importType);
        }
    }
}
