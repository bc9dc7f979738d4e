/*
 * Packs project files into a ZNV package for a memory card, copies project assets onto the card,
 * and reads package details back when uploading. CopyFileDetailsInZNV appends one file entry
 * (offset, size, XOR checksum, day stamps, padded name, data) to a shared writer and adds to a
 * running byte total, which WriteHeaderDataInZNVFile then records in the header along with file
 * counts, a type tag and a hex-encoded password. The Download...ToCFCard methods copy movie lists,
 * sounds, pictures, web pages and recipe CSVs into card folders. On upload,
 * IdentifyProjectForUploadingFromCFForHGXG finds a package under NVDATA and
 * GetProjectInfoFromZNVFile parses its header and first entry into the CommunicationCDC.
 * UploadDataFromPCCF calls ReadAllFilesFromZNVFILE only once that step has set a project version,
 * and reports progress through events.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using WindLDR.Globals.HelperClasses;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.MultiOIType;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV4.TagManager;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3
{
	public partial class WNVManager
	{
		/// <summary>
		/// Appends one entry to bw and adds each written field's size to bytesRequired, so the
		/// caller's total tracks what reached the stream. The entry is a 24-byte fixed part (five
		/// uints, two shorts), then the padded name, then the data.
		/// </summary>
		private void CopyFileDetailsInZNV(ref uint bytesRequired, string destinationFileName, BinaryWriterEx bw, string sourceFile, bool needEncrypt = false, int start = 0, int remain = 0)
		{
			uint nameLength = 0u;
			uint paddedNameLength = 0u;
			char[] paddedName = null;
			uint dataSize = 0u;
			uint dataOffset = 0u;
			byte[] fileData = null;
			short number = 0;
			short writtenNameLength = 0;
			FileStream fileStream = new FileStream(sourceFile, FileMode.Open, FileAccess.Read);
			try
			{
			dataSize = (uint)fileStream.Length;
			nameLength = (uint)destinationFileName.Length;
			// Rounds up to the next multiple of 4 and always adds at least one '\0': a 10-char
			// name becomes 12, and an 8-char name also becomes 12.
			paddedNameLength = nameLength + 4 - nameLength % 4;
			paddedName = new char[paddedNameLength];
			for (int i = 0; i < nameLength; i++)
			{
				paddedName[i] = destinationFileName[i];
			}
			for (uint padIndex = nameLength; padIndex < paddedNameLength; padIndex++)
			{
				paddedName[padIndex] = '\0';
			}
			writtenNameLength = (short)paddedNameLength;
			// The data follows the 24 fixed bytes and the name, so this offset is relative to the
			// start of this entry.
			dataOffset = (uint)(24 + writtenNameLength);
			fileData = new byte[(int)dataSize];
			fileStream.Read(fileData, 0, (int)dataSize);
			var ext = Path.GetExtension(sourceFile);
			// The extension is lowercased before it is compared with each list item's first value.
			int index = WindOINV3.CDC.Helper.encryptFileList.FindIndex(f => ext.ToLowerInvariant().Equals(f.Item1));
			// Listed file types go through AESDecrypt before packing; ".mqt" passes 0 as the
			// second argument instead of the list's third value.
			if (index >= 0)
			{
				fileData = WNVEncryptionHelper.AESDecrypt(fileData, ext == ".mqt" ? 0 : WindOINV3.CDC.Helper.encryptFileList[index].Item3);
			}
			if (needEncrypt)
			{
				// start and fileData.Length - remain are passed as the bounds, so with the
				// defaults 0 and 0 the second bound is the full length.
				WNVEncryptionHelper.Encrypt(ref fileData, start, fileData.Length - remain);
			}
			// The size is taken again after the transforms, so the stored size matches the bytes
			// written below.
			dataSize = (uint)fileData.Length;
			// When encrypted or decrypted, the checksum must cover the bytes that are written, not
			// the file on disk.
			uint checksum = (needEncrypt || index >= 0) ? CalculateChecksumFromByteArray(fileData) : CalculateChecksum(sourceFile);
			// Both stamps are day counts from the start of 1980; see CalculateDaysFromUpdation.
			uint createdDay = CalculateDaysFromCreation(sourceFile);
			uint modifiedDay = CalculateDaysFromUpdation(sourceFile);
			// Each increment matches the width of the write that follows it: 4 for a uint, 2 for a
			// short, and the name and data lengths for the arrays.
			bytesRequired += 4u;
			bw.WriteUInt(dataOffset);
			bytesRequired += 4u;
			bw.WriteUInt(dataSize);
			bytesRequired += 4u;
			bw.WriteUInt(checksum);
			bytesRequired += 4u;
			bw.WriteUInt(createdDay);
			bytesRequired += 4u;
			bw.WriteUInt(modifiedDay);
			bytesRequired += 2u;
			bw.WriteShort(number);
			bytesRequired += 2u;
			bw.WriteShort(writtenNameLength);
			bytesRequired += (uint)writtenNameLength;
			bw.Write(paddedName);
			bytesRequired += dataSize;
			bw.Write(fileData);
			}
			finally
			{
				fileStream.Close();
			}
		}

		/// <summary>
		/// Writes the fixed package header. GetProjectInfoFromZNVFile reads the format short at
		/// offset 2 and the byte at offset 6, and expects the first entry at offset 64 (80 for
		/// format 2). Field order and widths must therefore stay as they are, with the type field
		/// at 16 and the password field at 32.
		/// </summary>
		private void WriteHeaderDataInZNVFile(CommunicationCDC communicationCDC, uint bytesRequired, BinaryWriterEx bw, bool isDownloadRuntime, bool isDownloadFont)
		{
			bw.WriteShort((short)0);
			// Format 2 is chosen for Linux-series OI types and adds the version block at the end
			// of the header.
			short fileFormat = (short)(CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() ? 2 : 1);
			bw.WriteShort(fileFormat);
			short productCode = (short)ConfigurationDataBase.Default.OItypeData.QueryPDCode();
			bw.WriteShort(productCode);
			// The reader turns decryption on when this byte is 2 or 3, so both choices written
			// here produce packages that are read as encrypted.
			if (CurrentOITypeHelper.Instance.CurrentOIType.IsKeepC2fFile())
			{
				bw.WriteByte((byte)2);
				bw.WriteByte((byte)0);
			}
			else
			{
				bw.WriteByte((byte)3);
				bw.WriteByte((byte)0);
			}
			// Convert.ToInt16 throws OverflowException above 32767. For example, a Linux OI with
			// runtime and font downloads, two logo pictures, control function enabled and 10
			// project files gives 4 + 1 + 1 + 2 + 1 + 10 = 19.
			short totalFileCount = Convert.ToInt16(4 + (isDownloadRuntime ? 1 : 0) + (isDownloadFont ? 1 : 0) + (CurrentOITypeHelper.Instance.CurrentOIType.IsStartLogoVisible() ? communicationCDC.LogoPictureFiles.Count : 0) + (CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled() ? 1 : 0) + communicationCDC.m_arrFileNames.Count);
			bw.WriteShort(totalFileCount);
			// Counts only the project files, which are also included in the total above.
			short projectFileCount = (short)communicationCDC.m_arrFileNames.Count();
			bw.WriteShort(projectFileCount);
			// This is the running total that CopyFileDetailsInZNV built up.
			bw.WriteUInt(bytesRequired);
			string fileType = "ZNV";
			for (int i = 0; i < fileType.Length; i++)
			{
				bw.Write(fileType[i]);
			}
			for (int j = 0; j < 16 - fileType.Length; j++)
			{
				bw.WriteByte(0);
			}
			// When no user qualifies, the string stays empty and the whole 32-byte field is zero.
			string passwordString = string.Empty;
			GetUserPasswordAndAttributesForHGXG(ref passwordString);
			for (int k = 0; k < passwordString.Length; k++)
			{
				bw.Write(passwordString[k]);
			}
			for (int l = 0; l < 32 - passwordString.Length; l++)
			{
				bw.WriteByte(0);
			}
			// The reader skips 16 extra bytes for format 2, so the two version lists written here
			// must together take 16 bytes.
			if (fileFormat == 2)
			{
				WriteOSAndRuntimeVersion(bw);
			}
		}

		/// <summary>
		/// Writes the OS version bytes and then the runtime version bytes, in the order the helper
		/// returns them.
		/// </summary>
		private void WriteOSAndRuntimeVersion(BinaryWriterEx bw)
		{
			List<byte> byteListFromVersionAABBCCDD = WindOINV3.CDC.Helper.GetByteListFromVersionAABBCCDD(ConfigurationDataBase.Default.ProjectData.QueryOSVersion());
			for (int i = 0; i < byteListFromVersionAABBCCDD.Count; i++)
			{
				bw.WriteByte(byteListFromVersionAABBCCDD[i]);
			}
			byteListFromVersionAABBCCDD = WindOINV3.CDC.Helper.GetByteListFromVersionAABBCCDD(ConfigurationDataBase.Default.ProjectData.QueryRuntimeVersion());
			for (int j = 0; j < byteListFromVersionAABBCCDD.Count; j++)
			{
				bw.WriteByte(byteListFromVersionAABBCCDD[j]);
			}
		}

		/// <summary>
		/// Copies only movie.lst from the temporary MLIB folder, and only if at least one movie
		/// path is configured and the file exists. path is joined by plain concatenation, so it
		/// must end with a separator.
		/// </summary>
		private void DownloadMovieFilesToCFCard(CommunicationCDC communicationCDC, string path)
		{
			string fileName = string.Empty;
			string temporaryFolderPath = Default.TemporaryFolderPath;
			string mlibFolder = temporaryFolderPath + Path.DirectorySeparatorChar.ToString() + "MLIB" + Path.DirectorySeparatorChar.ToString();
			WindOINV3.CDC.MultimediaSettingsCDC multimediaCDC = Default.projectCDC.MultimediaCDC;
			string destinationFile = string.Empty;
			string sourceFile = string.Empty;
			if (multimediaCDC.FilePathList.Count > 0)
			{
				sourceFile = mlibFolder + "movie.lst";
				fileName = Path.GetFileName(sourceFile);
				if (File.Exists(sourceFile))
				{
					destinationFile = path + fileName;
					File.Copy(sourceFile, destinationFile, true);
				}
			}
		}

		/// <summary>
		/// Copies each sound whose SaveTo is Project from the temporary SLIB folder; entries whose
		/// file is missing are skipped without error.
		/// </summary>
		private void DownloadSoundFilesToCFCard(CommunicationCDC communicationCDC, string path)
		{
			string fileName = string.Empty;
			string temporaryFolderPath = Default.TemporaryFolderPath;
			string slibFolder = temporaryFolderPath + Path.DirectorySeparatorChar.ToString() + "SLIB" + Path.DirectorySeparatorChar.ToString();
			WindOINV3.CDC.SoundSettingsCDC soundSettingsCDC = Default.projectCDC.SoundSettingsCDC;
			string destinationFile = string.Empty;
			string sourceFile = string.Empty;
			for (int i = 0; i < soundSettingsCDC.SoundSettingsList.Count; i++)
			{
				if (soundSettingsCDC.SoundSettingsList[i].SaveTo == SaveTo.Project)
				{
					sourceFile = slibFolder + soundSettingsCDC.SoundSettingsList[i].FileName;
					fileName = Path.GetFileName(sourceFile);
					if (File.Exists(sourceFile))
					{
						destinationFile = path + fileName;
						File.Copy(sourceFile, destinationFile, true);
					}
				}
			}
		}

		/// <summary>
		/// Copies the project's web page folder into the card folder through Helper.CopyFiles.
		/// </summary>
		private void DownloadWebPageDataToCFCard(CommunicationCDC communicationCDC, string destinationWebPageFolder)
		{
			WindOINV3.CDC.Helper.CopyFiles(Default.GetWebPageFolderPath(), destinationWebPageFolder);
		}

		/// <summary>
		/// Copies each selected picture from the project's Lib folder and overwrites existing card
		/// files. If File.Copy throws, the ref arguments still hold the paths of the file being
		/// copied.
		/// </summary>
		private static void DownloadPictureFilesToCFCard(CommunicationCDC communicationCDC, string folder, ref string sourceFileName, ref string destinationFileName)
		{
			string fileName = string.Empty;
			string projectPath = communicationCDC.m_sProjectPath;
		
			foreach (var item in GetPictureFilePathList(communicationCDC))
			{
				fileName = Path.GetFileName(item);
				sourceFileName = projectPath + "Lib\\" + fileName;
				destinationFileName = folder + "\\" + fileName;
				File.Copy(sourceFileName, destinationFileName, true);
			}
		}

		/// <summary>
		/// Returns full paths of pictures in the project's LIB folder that the picture manager
		/// marks as checked. Directory.GetFiles throws if the folder does not exist.
		/// </summary>
		public static List<string> GetPictureFilePathList(CommunicationCDC communicationCDC)
		{
			string extensionList = "bmp,jpg,jpeg,jpe,jfif";
			var matchingFiles = new List<string>();
			string libFolder = communicationCDC.m_sProjectPath + "LIB";
			List<string> pictureFiles = new List<string>();
            foreach (var item in extensionList.Split(','))
			{
				var fileExtension = item;
				// The match ignores case and each file matches at most one extension: "a.JPEG"
				// matches "jpeg" but not "jpe".
				pictureFiles.AddRange(Directory.GetFiles(libFolder, "*.*").Where(file => file.ToLowerInvariant().EndsWith("." + fileExtension)).ToList());
			}

			Dictionary<string, PictureCDC> pictureNameToPictureMap = PictureManager.PictureManager.Default.PictureBrowserCDC.PicNameToPicture;
			PictureCDC value = null;
			string key = string.Empty;
			foreach (var pictureFile in pictureFiles)
			{
				key = Path.GetFileNameWithoutExtension(pictureFile);
				// The lookup key is the file name without its extension. A file with no map entry,
				// a null entry or ImageChecked false is left out.
				if (!pictureNameToPictureMap.TryGetValue(key, out value) || value == null || !value.ImageChecked)
				{
					continue;
				}
				matchingFiles.Add(pictureFile);
			}
			return matchingFiles;
		}

		/// <summary>
		/// Writes one CSV per enabled channel of each recipe block whose AccessTo is Application.
		/// filePath holds the last path written, or the path that failed.
		/// </summary>
		private static void DownloadRecipeDataToCFCard(string path, ref string filePath)
		{
			RecipeDataSettingCDC recipeSettingsCDC = Default.recipeSettingsCDC;
			for (int i = 0; i < recipeSettingsCDC.RecipeBlockArray.Count; i++)
			{
				if (recipeSettingsCDC.RecipeBlockArray[i].AccessTo != eAccessTo.Application)
				{
					continue;
				}
				for (int j = 0; j < recipeSettingsCDC.RecipeBlockArray[i].RecipeChannelArray.Count; j++)
				{
					if (recipeSettingsCDC.RecipeBlockArray[i].RecipeChannelArray[j].EnableStatus == eEnableStatus.E_ENABLE)
					{
						filePath = path + "\\" + recipeSettingsCDC.RecipeBlockArray[i].RecipeChannelArray[j].CSVFileName + ".CSV";
						NV3HelperFunctions.WriteCSVFile(recipeSettingsCDC.RecipeBlockArray[i].RecipeChannelArray[j].RecipeDataArr, filePath, recipeSettingsCDC.RecipeBlockArray[i].RecipeChannelArray[j].DisplayType);
					}
				}
			}
		}

		/// <summary>
		/// Counts the days from the start of 1980 to the file's last write date, with that day
		/// itself as 0. Example: a date in 1981 on the 2nd of March gives 366 for 1980, plus 31 +
		/// 28 for January and February, plus 2, minus 1, which is 426.
		/// </summary>
		private uint CalculateDaysFromUpdation(string sSourceFile)
		{
			System.DateTime lastWriteTime = File.GetLastWriteTime(sSourceFile);
			int day = lastWriteTime.Day;
			int month = lastWriteTime.Month;
			int year = lastWriteTime.Year;
			uint days = 0u;
			for (int i = 1980; i < year; i++)
			{
				// Gregorian leap rule: 2000 counts as a leap year, 2100 does not.
				if (i % 400 == 0 || (i % 100 != 0 && i % 4 == 0))
				{
					days += 366u;
				}
				else
				{
					days += 365u;
				}
			}
			bool isLeapYear = false;
			if (year % 400 == 0 || (year % 100 != 0 && year % 4 == 0))
			{
				isLeapYear = true;
			}
			int[] monthDays = new int[12] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
			int[] leapMonthDays = new int[12] { 31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
			for (int j = 0; j < month - 1; j++)
			{
				if (isLeapYear)
				{
					days += (uint)leapMonthDays[j];
				}
				else
				{
					days += (uint)monthDays[j];
				}
			}
			// Adding the day of the month and then subtracting 1 makes the first of January 1980
			// come out as 0.
			days += (uint)day;
			return days - 1;
		}

		/// <summary>
		/// Performs the same day count as CalculateDaysFromUpdation, but uses the file's creation
		/// time.
		/// </summary>
		private uint CalculateDaysFromCreation(string sSourceFile)
		{
			System.DateTime creationTime = File.GetCreationTime(sSourceFile);
			int day = creationTime.Day;
			int month = creationTime.Month;
			int year = creationTime.Year;
			uint days = 0u;
			for (int i = 1980; i < year; i++)
			{
				if (i % 400 == 0 || (i % 100 != 0 && i % 4 == 0))
				{
					days += 366u;
				}
				else
				{
					days += 365u;
				}
			}
			bool isLeapYear = false;
			if (year % 400 == 0 || (year % 100 != 0 && year % 4 == 0))
			{
				isLeapYear = true;
			}
			int[] monthDays = new int[12] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
			int[] leapMonthDays = new int[12] { 31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
			for (int j = 0; j < month - 1; j++)
			{
				if (isLeapYear)
				{
					days += (uint)leapMonthDays[j];
				}
				else
				{
					days += (uint)monthDays[j];
				}
			}
			days += (uint)day;
			return days - 1;
		}

		/// <summary>
		/// CopyFileDetailsInZNV still holds sourceFile open when it calls this. Both opens are
		/// read-only, and the default sharing for a read-only FileStream allows reading, so the
		/// second open succeeds.
		/// </summary>
		private uint CalculateChecksum(string sourceFile)
		{
			uint result = 0u;
			using (FileStream stream = new FileStream(sourceFile, FileMode.Open, FileAccess.Read))
			{
				result = CalculateChecksumBinary(stream);
			}
			return result;
		}

		private uint CalculateChecksumFromByteArray(byte[] encyptByte)
		{
			uint result = 0u;
			using (var ms = new MemoryStream(encyptByte))
			{
				result = CalculateChecksumBinary(ms);
                ms.Close();
			}
			return result;
		}

		/// <summary>
		/// XORs the stream as 4-byte words. A trailing 1 to 3 bytes is ignored. A stream under 4
		/// bytes gives 0.
		/// </summary>
		private uint CalculateChecksumBinary(Stream stream)
		{
			uint result = 0u;
			using (BinaryReaderEx binaryReaderEx = new BinaryReaderEx(stream))
			{
				int wordCount = 0;
				// Integer length divided by 4: a 10-byte stream gives 2 words.
				wordCount = (int)stream.Length;
				wordCount >>= 2;
				uint checksum = 0u;
				uint word = 0u;
				if (wordCount > 0)
				{
					checksum = binaryReaderEx.ReadUInt();
				}
				for (int i = 1; i < wordCount; i++)
				{
					word = binaryReaderEx.ReadUInt();
					checksum ^= word;
				}
				result = checksum;
				binaryReaderEx.Close();
			}
			return result;
		}
		/// <summary>
		/// Takes the password of the first user for whom GetBit(1, ...) returns 1 on bits set from
		/// that user's group IDs, with bit 0 cleared first. It writes that password as uppercase
		/// hex of each character's code.
		/// </summary>
		private void GetUserPasswordAndAttributesForHGXG(ref string passwordString)
		{
			short groupBits = 0;
			string userPassword = string.Empty;
			UserPasswordCDC userPasswordCDC = null;
			for (int j = 0; j < UserManagerCDC.Instance.UserPasswordCDCArry.Count(); j++)
			{
				userPasswordCDC = UserManagerCDC.Instance.UserPasswordCDCArry[j];
				groupBits = 0;
				foreach (var groupPassword in userPasswordCDC.GroupPassword)
				{
					WindOINV3.Common.BitOperations.SetBitAtPosition(ref groupBits, groupPassword.GroupID, true);
				}
				WindOINV3.Common.BitOperations.SetBitAtPosition(ref groupBits, 0, false);
				if (1 == userPasswordCDC.GetBit(1, groupBits))
				{
					userPassword = userPasswordCDC.UserPassword;
					break;
				}
			}
			int charCode = 0;
			string convertedPasswordString = string.Empty;
			string tempConvertedPasswordString = string.Empty;
			for (int k = 0; k < userPassword.Length; k++)
			{
				// Codes are not zero-padded: "A1" gives "41" + "31" = "4131", but a character with
				// code 9 gives the single digit "9".
				charCode = userPassword[k];
				tempConvertedPasswordString = charCode.ToString("X");
				convertedPasswordString += tempConvertedPasswordString;
			}
			convertedPasswordString = convertedPasswordString.ToUpperInvariant();
			passwordString = convertedPasswordString;
		}

		/// <summary>
		/// Adds up the sizes of ".j2f" and ".k2f" files directly inside sourcePath. The extension
		/// test is case-sensitive and subfolders are not searched. A missing folder gives 0.
		/// </summary>
		private ulong GetFileSizeFromExtension(string sourcePath)
		{
			uint totalSize = 0u;
			if (Directory.Exists(sourcePath))
			{
				string[] files = Directory.GetFiles(sourcePath);
				foreach (string path in files)
				{
					if (Path.HasExtension(path) && ((Path.GetExtension(path) == ".j2f") || (Path.GetExtension(path) == ".k2f")))
					{
						FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
						totalSize += (uint)fileStream.Length;
						fileStream.Close();
					}
				}
			}
			else
			{
				totalSize = 0u;
			}
			return totalSize;
		}

		/// <summary>
		/// p must be a form DriveInfo accepts, such as a drive letter or root. The result is false
		/// when free space is equal to or below bytesRequired: 100 free and 100 required gives
		/// false.
		/// </summary>
		private bool IsFreeSpaceAvailable(string p, long bytesRequired)
		{
			bool result = true;
			DriveInfo driveInfo = new DriveInfo(p);
			if (driveInfo.AvailableFreeSpace - bytesRequired <= 0)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Deletes the folder's contents but keeps the folder itself. A missing folder is a no-op.
		/// </summary>
		private void EmptyDirectory(string folderPath)
		{
			if (!Directory.Exists(folderPath))
			{
				return;
			}
			try
			{
				string[] files = Directory.GetFiles(folderPath);
				foreach (string path in files)
				{
					File.Delete(path);
				}
				string[] directories = Directory.GetDirectories(folderPath);
				foreach (string subDirectory in directories)
				{
					Directory.Delete(subDirectory, true);
				}
			}
			catch (Exception ex)
			{
				// The first failed delete stops the loop; the error is logged and nothing is
				// rethrown, so some items may stay behind.
				TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
			}
		}

		public void ShowListView(string item, string subItem, bool updateLastItem)
		{
			if (this.ListViewControlEvent != null)
			{
				this.ListViewControlEvent(item, subItem, updateLastItem);
			}
		}

		/// <summary>
		/// Adds the per-step amount currentOffsetPos to the running offsetPos and returns the new
		/// total.
		/// </summary>
		public int UpdateProgress()
		{
			this.offsetPos += this.currentOffsetPos;
			return this.offsetPos;
		}

		protected void ShowProgess(int percent)
		{
			if (this.ProgressControlEvent != null)
			{
				this.ProgressControlEvent(percent);
			}
		}

		public void ShowFileProgess(int percent, string text, bool visible, int range)
		{
			if (this.FileProgressControlEvent != null)
			{
				this.FileProgressControlEvent(percent, text, visible, range);
			}
		}

		/// <summary>
		/// When called off the UI thread, it re-enters itself on the window's thread through Invoke
		/// and returns that call's result.
		/// </summary>
		public DialogResult ShowMessage(Form ParentWindow, string Message, string Title, MessageBoxButtons Buttons, MessageBoxIcon Icon, MessageBoxDefaultButton DefaultButton)
		{
			if (ParentWindow.InvokeRequired)
			{
				SetMessageBox method = ShowMessage;
				return (DialogResult)ParentWindow.Invoke(method, ParentWindow, Message, Title, Buttons, Icon, DefaultButton);
			}
			return MessageBox.Show(ParentWindow, Message, Title, Buttons, Icon, DefaultButton);
		}

		/// <summary>
		/// Reads files only if GetProjectInfoFromZNVFile has already filled in m_sProjectVersion;
		/// otherwise it reports failure. It adds a list row first and then updates that row with
		/// the result.
		/// </summary>
		public bool UploadDataFromPCCF(WindOINV3.CDC.CommunicationCDC communicationCDC)
		{
			bool isReadSucceeded = false;
			if (!string.IsNullOrEmpty(communicationCDC.m_sProjectVersion))
			{
				isReadSucceeded = ReadAllFilesFromZNVFILE(communicationCDC);
			}
			ShowListView(XMLResourceManager.Default.GetMLString("WNV_UPLOAD_50"), string.Empty, updateLastItem: false);
			if (isReadSucceeded)
			{
				ShowListView(XMLResourceManager.Default.GetMLString("WNV_UPLOAD_50"), XMLResourceManager.Default.GetMLString("WNV_SUCCEEDED_50"), updateLastItem: true);
				ShowProgess(100);
			}
			else
			{
				ShowListView(XMLResourceManager.Default.GetMLString("WNV_UPLOAD_50"), XMLResourceManager.Default.GetMLString("WNV_FAILED_50"), updateLastItem: true);
			}
			if (isReadSucceeded)
			{
				this.ShowMessage(this.parentWindow, XMLResourceManager.Default.GetMLString("WNV_UPLOAD_COMPLETE_50"), XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				// After a successful upload, the folder that was read from is kept as
				// UploadTemporaryFolderPath and m_sProjectPath goes back to the original project
				// path.
				communicationCDC.UploadTemporaryFolderPath = communicationCDC.m_sProjectPath;
				communicationCDC.m_sProjectPath = communicationCDC.m_sOriginalProjectPath;
			}
			return isReadSucceeded;
		}

		/// <summary>
		/// Reads header fields and the first entry's data from a ZNV file, or from ZNV data
		/// extracted from a ZNX file. It then decodes project details and users from that entry. It
		/// returns false if the name length or data size runs past the end of the stream; the using
		/// blocks close the streams on these early returns.
		/// </summary>
		public bool GetProjectInfoFromZNVFile(string path, ref WindOINV3.CDC.CommunicationCDC communicationCDC)
		{
			bool result = false;
			using (Stream input = IsZNXFile(path) ? ExtractZNVDataFromZNX(path) : new FileStream(path, FileMode.Open))
			{
				using (BinaryReaderEx binaryReaderEx = new BinaryReaderEx(input))
				{
					int userCountOffset = 389;
					int groupBit = 1;
					if (binaryReaderEx != null)
					{

						var fileInfo = new FileInfo(path);
						// The time stamp is the file's last write date as two-digit day, full
						// month name and four-digit year.
						communicationCDC.m_sTimeStamp = fileInfo.LastWriteTime.ToString("dd-MMMM-yyyy");
						byte[] buffer = null;
						input.Seek(2L, SeekOrigin.Begin);
						short fileFormat = binaryReaderEx.ReadShort();
						input.Seek(6L, SeekOrigin.Begin);
						byte typeByte = binaryReaderEx.ReadByte();
						// These offsets match the header from WriteHeaderDataInZNVFile: 64 bytes,
						// plus 16 for the format 2 version block.
						uint entryOffset = 64u;
						if (fileFormat == 2)
						{
							entryOffset += 16;
						}
						input.Seek(entryOffset, SeekOrigin.Begin);
						// The entry's data offset is read here but not used; the name and data are
						// read in order from the stream instead.
						binaryReaderEx.ReadUInt();
						uint entrySize = 0u;
						entrySize = binaryReaderEx.ReadUInt();
						short nameLength = 0;
						// 20 bytes of five uints plus the 2-byte number short put the name length
						// at entry + 22.
						input.Seek(entryOffset + 20 + 2, SeekOrigin.Begin);
						nameLength = binaryReaderEx.ReadShort();
						if (nameLength < 0 || nameLength > input.Length - input.Position)
						{
							return result;
						}
						char[] entryName = new char[nameLength];
						binaryReaderEx.Read(entryName, 0, nameLength);
						if (entrySize > input.Length - input.Position)
						{
							return result;
						}
						byte[] entryData = new byte[entrySize];
						binaryReaderEx.Read(entryData, 0, entryData.Length);
						binaryReaderEx.Close();
						input.Close();
						// Decryption is turned on for format 2 or for type byte 2 or 3.
						using (WNVDecryptionReader dr = new WNVDecryptionReader(entryData, 0, 0, fileFormat == 2 || typeByte == 2 || typeByte == 3))
						{
							buffer = new byte[100];
							// Seek 4, read 4, skip 4, read 4 leaves the version bytes from offset
							// 12 in the buffer. They are passed in reverse order, and the next 5
							// bytes (16 to 20) give OI type, type ID, protocol, manufacturer and
							// second protocol.
							dr.Stream.Seek(4L, SeekOrigin.Begin);
							dr.Br.Read(buffer, 0, 4);
							dr.Stream.Seek(4L, SeekOrigin.Current);
							dr.Br.Read(buffer, 0, 4);
							communicationCDC.m_sProjectVersion = WindOINV3.Serialization.ProjectSO.GetProductVersionForNV4(buffer[3], buffer[2], buffer[1], buffer[0]);
							dr.Br.Read(buffer, 0, 5);
							communicationCDC.m_eOIType = (WindOINV3.CDC.eOIType)buffer[0];
							communicationCDC.m_unOITypeID = buffer[1];
							communicationCDC.m_byProtocol1 = buffer[2];
							communicationCDC.m_byProtocol2 = buffer[4];
							communicationCDC.m_byPLCManufacturer = buffer[3];
							ulong projectNameOffset = 140uL;
							dr.Stream.Seek((int)projectNameOffset, SeekOrigin.Begin);
							dr.Br.Read(buffer, 0, 52);
							// The rest of the 100-byte buffer is still zero from allocation, so
							// trimming '\0' removes both the name's padding and that tail.
							communicationCDC.m_sProjectName = WindOINV3.CDC.Helper.ConvertByteArrayToString(buffer).Trim('\0');
							int userCount = 0;
							// Seeking from the current position: 140 + 52 + 389 puts the user
							// count at 581, and skipping 18 more after it puts the first user at
							// 600.
							dr.Stream.Seek(userCountOffset, SeekOrigin.Current);
							userCount = dr.Br.ReadByte();
							dr.Stream.Seek(18L, SeekOrigin.Current);
							// Each user record is 28 bytes: a 10-byte block with a name of up to 8
							// chars and the ID at byte 9, a 2-byte group short, then a 16-byte
							// password.
							for (int i = 0; i < userCount; i++)
							{
								dr.Br.Read(buffer, 0, 10);
								var userPasswordCDC = new UserPasswordCDC();
								userPasswordCDC.UserName = string.Empty;
								for (int j = 0; j < 8; j++)
								{
									if (buffer[j] == 0)
									{
										break;
									}
									userPasswordCDC.UserName += Convert.ToChar(buffer[j]).ToString();
								}
								userPasswordCDC.UserID = buffer[9];
								userPasswordCDC.GroupMembershipInfo = 0;
								userPasswordCDC.GroupMembershipInfo = dr.Br.ReadShort();
								dr.Br.Read(buffer, 0, 16);
								userPasswordCDC.UserPassword = string.Empty;
								for (int j = 0; j < 16; j++)
								{
									if (buffer[j] == 0)
									{
										break;
									}
									userPasswordCDC.UserPassword += Convert.ToChar(buffer[j]).ToString();
								}
								// Each matching user replaces the whole list, so afterwards it
								// holds only the last user with group bit 1. If no user matches,
								// the existing list is left unchanged.
								if (1 == userPasswordCDC.GetBit(groupBit, userPasswordCDC.GroupMembershipInfo))
								{
									UserManagerCDC.Instance.UserPasswordCDCArry.Clear();
									UserManagerCDC.Instance.UserPasswordCDCArry.Add(userPasswordCDC);
								}
							}
							buffer = null;
							result = true;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Looks in the card's NVDATA folder for the first file that IsZNVFile or IsZNXFile
		/// accepts, in enumeration order. It returns false when the folder or such a file is
		/// missing, or when parsing fails.
		/// </summary>
		public bool IdentifyProjectForUploadingFromCFForHGXG(ref WindOINV3.CDC.CommunicationCDC communicationCDC)
		{
			bool result = false;
			string drive = communicationCDC.CFDrive + communicationCDC.CFAccessFolder;
			string pffullPath = string.Empty;
			pffullPath = drive + "\\NVDATA";
			if (Directory.Exists(pffullPath))
			{
				string projectFile = Directory.EnumerateFiles(pffullPath).FirstOrDefault(m => IsZNVFile(m) || IsZNXFile(m));
				if (!string.IsNullOrEmpty(projectFile))
				{
					result = GetProjectInfoFromZNVFile(projectFile, ref communicationCDC);
				}
				else
				{
					result = false;
				}
			}
			return result;
		}
	}
}
