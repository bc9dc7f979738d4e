/*
 * Converts the files of the project named by WNVManager.Default.VersionUpProjectName, with one
 * method for each format version, each driving the Default instance of that version's
 * SerializationManager. Every method follows the same order. It creates a fresh timestamped folder
 * with a WNV3 subfolder and gives that path to both the version manager and WNVManager.Default. It
 * then runs that version's conversions, reporting each boolean result to the progress list, copies
 * the unchanged data files, measures the folder, and rewrites the project setting file with that
 * size. Last, it hands the working and old-project paths to CopyAndDestroyChangedFiles. A failed
 * step only changes the reported text, and later steps still run.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WindLDR.Globals.Functions;
using WindLDR.Serialization;
using WindOINV3.Common;
using WindOINV3.DialogManager;
using WindOINV3.Global;
using WindOINV3.PictureManager;
using WindOINV3.Serialization;
using WindOINV3.TriggerConditionManager;
using WindOINV4.MonitorManager;
using WindOINV4.NV4Converter.V0113.Core;
using WindOINV4.NV4Converter.V0114.Core;
using WindOINV4.NV4Converter.V0115.Core;
using WindOINV4.NV4Converter.V0201.Core;
using WindOINV4.NV4Converter.V0202.Core;
using WindOINV4.NV4Converter.V0203.Core;
using WindOINV4.NV4Converter.V0300.Core;
using WindOINV4.NV4Converter.V0301.Core;
using WindOINV4.NV4Converter.V0302.Core;
using WindOINV4.TagManager;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.WebPageEditor;
using WindOINV4.WindLDRManager;
using WindOINV4.WNVHelp;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// バージョンUP(確認機能処理中)ダイアログのイベントハンドラクラスです。
    /// </summary>
    internal partial class VersionUpProcessDialogHandlers
    {
        #region インスタンスメソッド
        
        /// <summary>
        /// NV 0112ファイル変換処理
        /// </summary>
        private void ConverterFilesForNV0113()
        {
            // The name is read once into a local and passed to every step that takes a project
            // name, so all those steps work on the same project even if the shared property
            // changes while the method runs.
            string projectName = WNVManager.Default.VersionUpProjectName;

            // フォルダを作成し、作成したフォルダのパスを返却する
            SerializationManagerV0113.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "WNV4~" + DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;
            // Only the outer folder was created above, so this path now names a WNV3 subfolder
            // that does not exist yet. The outer name is the prefix plus 18 local-clock digits:
            // four for the year, two each for month, day, hour, minute and second, then four
            // fractional-second digits. FullName makes it absolute even when the base temp path is
            // relative.
            SerializationManagerV0113.Default.TemporaryFolderPath += Path.DirectorySeparatorChar + "WNV3";

            // WNVManager.Default gets the same path because the size count below reads
            // WNVManager.Default.TemporaryFolderPath, so this assignment must happen before that
            // count.
            WNVManager.Default.TemporaryFolderPath = SerializationManagerV0113.Default.TemporaryFolderPath;
            // Directory.CreateDirectory returns the existing folder without error when it already
            // exists, so this check only skips a redundant call. A timestamp that repeats an
            // earlier folder name would therefore reuse that folder rather than fail.
            if (!Directory.Exists(SerializationManagerV0113.Default.TemporaryFolderPath))
            {
                Directory.CreateDirectory(SerializationManagerV0113.Default.TemporaryFolderPath);
            }

            // Holds the text of the latest step; each step overwrites it with versionUpCompleted
            // or versionUpFailed according to the boolean its manager call returns.
            string message = string.Empty;

            // WNV3.2(Ver.4.13)
            message = SerializationManagerV0113.Default.CommunicationInterfaceDataVersionUp(projectName) ? versionUpCompleted : versionUpFailed;
            // Reported under the p2f entry; a false result is only shown as failed, and nothing
            // here returns early, so every following step still runs.
            this.UpdateProgressList(p2fFileName, message);

            // Runs after the communication interface step and before the size count, so whatever
            // it leaves in the working folder is included in that count.
            SerializationManagerV0113.Default.CopyNoChangeDataFiles(projectName);

            // プロジェクトファイルのサイズ集計
            var fileSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0);

            // プロジェクト情報設定ファイル
            message = SerializationManagerV0113.Default.ProjectSettingFileVersionUp(projectName, fileSize) ? versionUpCompleted : versionUpFailed;
            // The project setting step receives the size measured just above, so it must stay
            // after every step whose output the size should include.
            this.UpdateProgressList(t2fFileName, message);

            // Always the final call, reached whether or not earlier steps failed. It gets the WNV3
            // working path and the manager's OldProjectTemporaryPath.
            this.CopyAndDestroyChangedFiles(
                SerializationManagerV0113.Default.TemporaryFolderPath,
                SerializationManagerV0113.Default.OldProjectTemporaryPath);
        }

        /// <summary>
        /// NV 0114ファイル変換処理
        /// </summary>
        private void ConverterFilesForNV0114()
        {
            // The setup repeats the 0113 sequence against SerializationManagerV0114.Default; a new
            // timestamped folder is created on every call, so each run gets its own working
            // folder.
            string projectName = WNVManager.Default.VersionUpProjectName;

            // フォルダを作成し、作成したフォルダのパスを返却する
            SerializationManagerV0114.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "WNV4~" + System.DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;
            SerializationManagerV0114.Default.TemporaryFolderPath += Path.DirectorySeparatorChar + "WNV3";

            // Must precede the size count for the same reason as in the other methods.
            WNVManager.Default.TemporaryFolderPath = SerializationManagerV0114.Default.TemporaryFolderPath;
            // Creates the WNV3 subfolder named by the path just extended.
            if (!Directory.Exists(SerializationManagerV0114.Default.TemporaryFolderPath))
            {
                Directory.CreateDirectory(SerializationManagerV0114.Default.TemporaryFolderPath);
            }

            string message = string.Empty;

            // Screen conversion comes first and uses the class field
            // oldProjectTemporaryFolderPath, not the manager's OldProjectTemporaryPath used at the
            // end. This method puts no result of it on the progress list.
            ConvertScreenFiles(oldProjectTemporaryFolderPath);

            // 通信インタフェース情報ファイル変換
            // WNV3.2(Ver.4.14)
            message = SerializationManagerV0114.Default.CommunicationInterfaceDataVersionUp(projectName) ? versionUpCompleted : versionUpFailed;
            // Same p2f reporting as in 0113; a failure does not stop the message step that
            // follows.
            this.UpdateProgressList(p2fFileName, message);

            // The message conversion takes no project name, unlike the other conversions here, and
            // is reported under the m2f entry.
            message = SerializationManagerV0114.Default.MessageDataFileVersionUp() ? versionUpCompleted : versionUpFailed;
            this.UpdateProgressList(m2fFileName, message);

            // Comes after both conversions, so the size count sees their output together with the
            // copied files.
            SerializationManagerV0114.Default.CopyNoChangeDataFiles(projectName);

            // プロジェクトファイルのサイズ集計
            var fileSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0);

            // プロジェクト情報設定ファイル
            message = SerializationManagerV0114.Default.ProjectSettingFileVersionUp(projectName, fileSize) ? versionUpCompleted : versionUpFailed;
            // The size passed here reflects the folder after the screen, communication, message
            // and copy steps.
            this.UpdateProgressList(t2fFileName, message);

            // Reached even if any conversion above reported failure.
            this.CopyAndDestroyChangedFiles(
                SerializationManagerV0114.Default.TemporaryFolderPath,
                SerializationManagerV0114.Default.OldProjectTemporaryPath);
        }

        /// <summary>
        /// NV 0115ファイル変換処理
        /// </summary>
        private void ConverterFilesForNV0115()
        {
            // This path converts screens, messages and bitmaps, but not the communication
            // interface file.
            string projectName = WNVManager.Default.VersionUpProjectName;

            // フォルダを作成し、作成したフォルダのパスを返却する
            SerializationManagerV0115.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "WNV4~" + System.DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;
            SerializationManagerV0115.Default.TemporaryFolderPath += Path.DirectorySeparatorChar + "WNV3";

            // Shared with WNVManager.Default before the size count reads it.
            WNVManager.Default.TemporaryFolderPath = SerializationManagerV0115.Default.TemporaryFolderPath;
            if (!Directory.Exists(SerializationManagerV0115.Default.TemporaryFolderPath))
            {
                Directory.CreateDirectory(SerializationManagerV0115.Default.TemporaryFolderPath);
            }

            string message = string.Empty;

            // Runs before the message and bitmap steps, using the class field path rather than the
            // manager's old project path.
            ConvertScreenFiles(oldProjectTemporaryFolderPath);

            // メッセージ情報ファイル変換
            // WNV3.2(Ver.4.14)
            message = SerializationManagerV0115.Default.MessageDataFileVersionUp() ? versionUpCompleted : versionUpFailed;
            // Message conversion needs no project name; its result goes under the m2f entry.
            this.UpdateProgressList(m2fFileName, message);

            // ビットマップ情報ファイル変換
            message = SerializationManagerV0115.Default.BitmapDataFileVersionUp(projectName) ? versionUpCompleted : versionUpFailed;
            // The bitmap conversion result is reported under the b2f entry.
            this.UpdateProgressList(b2fFileName, message);

            // Copies the unchanged files only after both conversions have run.
            SerializationManagerV0115.Default.CopyNoChangeDataFiles(projectName);

            // プロジェクトファイルのサイズ集計
            var fileSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0);

            // プロジェクト情報設定ファイル
            message = SerializationManagerV0115.Default.ProjectSettingFileVersionUp(projectName, fileSize) ? versionUpCompleted : versionUpFailed;
            // Reported under t2f with the size measured after the copy.
            this.UpdateProgressList(t2fFileName, message);

            // Final hand-off, done regardless of the reported results.
            this.CopyAndDestroyChangedFiles(
                SerializationManagerV0115.Default.TemporaryFolderPath,
                SerializationManagerV0115.Default.OldProjectTemporaryPath);
        }

        /// <summary>
        /// NV 0201ファイル変換処理
        /// </summary>
        private void ConverterFilesForNV0201()
        {
            // This is the longest sequence, with preparation calls before any conversion and with
            // the copy step placed before the communication interface conversion.
            string projectName = WNVManager.Default.VersionUpProjectName;

            // フォルダを作成し、作成したフォルダのパスを返却する
            SerializationManagerV0201.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "WNV4~" + System.DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;
            SerializationManagerV0201.Default.TemporaryFolderPath += Path.DirectorySeparatorChar + "WNV3";

            // Must be set before the size count further down.
            WNVManager.Default.TemporaryFolderPath = SerializationManagerV0201.Default.TemporaryFolderPath;
            if (!Directory.Exists(SerializationManagerV0201.Default.TemporaryFolderPath))
            {
                Directory.CreateDirectory(SerializationManagerV0201.Default.TemporaryFolderPath);
            }

            string message = string.Empty;

            // Runs before every other V0201 step on the same Default instance; keep it first if
            // the steps are reordered.
            SerializationManagerV0201.Default.LoadMapOfExternalDeviceNameAndProtocolFromP2F(projectName);

            // WNV2.1は作成したTCE(Scriptファイル(.cs))が存在しないため、V2.1を経由したTCEファイルを作成する
            SerializationManagerV0201.Default.CreateTCEProgramFileInformation();

            // TAG情報ファイル変換
            // NV3(Ver.20)
            message = SerializationManagerV0201.Default.NV4TagFileVersionUp(projectName) ? versionUpCompleted : versionUpFailed;

            // Screen conversion runs after the tag and TCE steps and before the network settings
            // conversion.
            ConvertScreenFiles(oldProjectTemporaryFolderPath);
            
            // ネットワーク基本情報ファイル変換
            // WNV3.0(Ver.2.00)
            message = SerializationManagerV0201.Default.NetworkSettingsDataFileVersionUp(projectName) ? versionUpCompleted : versionUpFailed;
            // The network settings conversion is reported under the q2f entry.
            this.UpdateProgressList(q2fFileName, message);

            // Unlike 0113 and 0114, this copy comes before the communication interface conversion.
            SerializationManagerV0201.Default.CopyNoChangeDataFiles(projectName);

            // 通信インタフェース情報ファイル
            message = SerializationManagerV0201.Default.CommunicationInterfaceDataVersionUp(projectName) ? versionUpCompleted : versionUpFailed;
            // Reported under p2f, after the copy step.
            this.UpdateProgressList(p2fFileName, message);

            // プロジェクトファイルのサイズ集計
            var fileSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0);

            // プロジェクト情報設定ファイル
            message = SerializationManagerV0201.Default.ProjectSettingFileVersionUp(projectName, fileSize) ? versionUpCompleted : versionUpFailed;
            // The size passed here includes everything placed in the working folder by the steps
            // above.
            this.UpdateProgressList(t2fFileName, message);


            // Final hand-off, reached whatever the results above.
            this.CopyAndDestroyChangedFiles(
                SerializationManagerV0201.Default.TemporaryFolderPath,
                SerializationManagerV0201.Default.OldProjectTemporaryPath);
        }

        /// <summary>
        /// NV 0202ファイル変換処理
        /// </summary>
        private void ConverterFilesForNV0202()
        {
            // This path converts screens, block transfer settings, the communication interface and
            // bitmaps.
            string projectName = WNVManager.Default.VersionUpProjectName;

            // フォルダを作成し、作成したフォルダのパスを返却する
            SerializationManagerV0202.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "WNV4~" + System.DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;
            SerializationManagerV0202.Default.TemporaryFolderPath += Path.DirectorySeparatorChar + "WNV3";

            // Read by the size count below, so it must be set first.
            WNVManager.Default.TemporaryFolderPath = SerializationManagerV0202.Default.TemporaryFolderPath;
            if (!Directory.Exists(SerializationManagerV0202.Default.TemporaryFolderPath))
            {
                Directory.CreateDirectory(SerializationManagerV0202.Default.TemporaryFolderPath);
            }

            string message = string.Empty;

            // Screen conversion runs before every reported conversion in this method.
            ConvertScreenFiles(oldProjectTemporaryFolderPath);

            // ブロック転送設定情報ファイル変換
            // WNV3.1(Ver.2.01)
            message = SerializationManagerV0202.Default.BlockTransferSettingFileVersionUp(projectName) ? versionUpCompleted : versionUpFailed;
            // The block transfer settings conversion is reported under the e2f entry.
            this.UpdateProgressList(e2fFileName, message);

            // 通信インタフェース情報ファイル変換
            // WNV3.1(Ver.2.00)
            message = SerializationManagerV0202.Default.CommunicationInterfaceDataVersionUp(projectName) ? versionUpCompleted : versionUpFailed;
            // Reported under p2f; a failure here does not skip the bitmap step.
            this.UpdateProgressList(p2fFileName, message);

            // ビットマップ情報ファイル変換
            message = SerializationManagerV0202.Default.BitmapDataFileVersionUp(projectName) ? versionUpCompleted : versionUpFailed;
            // The bitmap result goes under b2f, as in 0115.
            this.UpdateProgressList(b2fFileName, message);

            // The copy comes after all four conversions.
            SerializationManagerV0202.Default.CopyNoChangeDataFiles(projectName);

            // プロジェクトファイルのサイズ集計
            var fileSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0);

            // プロジェクト情報設定ファイル
            message = SerializationManagerV0202.Default.ProjectSettingFileVersionUp(projectName, fileSize) ? versionUpCompleted : versionUpFailed;
            // The project setting step receives the folder size measured after the copy.
            this.UpdateProgressList(t2fFileName, message);


            // Final hand-off, done even after failures.
            this.CopyAndDestroyChangedFiles(
                SerializationManagerV0202.Default.TemporaryFolderPath,
                SerializationManagerV0202.Default.OldProjectTemporaryPath);
        }

        /// <summary>
        /// NV 0203ファイル変換処理
        /// </summary>
        private void ConverterFilesForNV0203()
        {
            // The sequence matches 0202 without the bitmap conversion.
            string projectName = WNVManager.Default.VersionUpProjectName;

            // フォルダを作成し、作成したフォルダのパスを返却する
            SerializationManagerV0203.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "WNV4~" + System.DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;
            SerializationManagerV0203.Default.TemporaryFolderPath += Path.DirectorySeparatorChar + "WNV3";

            // Needed before the size count below.
            WNVManager.Default.TemporaryFolderPath = SerializationManagerV0203.Default.TemporaryFolderPath;
            if (!Directory.Exists(SerializationManagerV0203.Default.TemporaryFolderPath))
            {
                Directory.CreateDirectory(SerializationManagerV0203.Default.TemporaryFolderPath);
            }

            string message = string.Empty;

            // Screens first, using the class field path.
            ConvertScreenFiles(oldProjectTemporaryFolderPath);

            // ブロック転送設定情報ファイル変換
            // WNV3.1(Ver.2.01)
            message = SerializationManagerV0203.Default.BlockTransferSettingFileVersionUp(projectName) ? versionUpCompleted : versionUpFailed;
            // Reported under e2f.
            this.UpdateProgressList(e2fFileName, message);

            // 通信インタフェース情報ファイル変換
            // WNV3.1(Ver.2.00)
            message = SerializationManagerV0203.Default.CommunicationInterfaceDataVersionUp(projectName) ? versionUpCompleted : versionUpFailed;
            // Reported under p2f, just before the copy.
            this.UpdateProgressList(p2fFileName, message);

            // The copy follows both conversions.
            SerializationManagerV0203.Default.CopyNoChangeDataFiles(projectName);

            // プロジェクトファイルのサイズ集計
            var fileSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0);

            // プロジェクト情報設定ファイル
            message = SerializationManagerV0203.Default.ProjectSettingFileVersionUp(projectName, fileSize) ? versionUpCompleted : versionUpFailed;
            // Reported under t2f.
            this.UpdateProgressList(t2fFileName, message);

            // Final hand-off.
            this.CopyAndDestroyChangedFiles(
                SerializationManagerV0203.Default.TemporaryFolderPath,
                SerializationManagerV0203.Default.OldProjectTemporaryPath);
        }

        /// <summary>
        /// NV 0300ファイル変換処理
        /// </summary>
        private void ConverterFilesForNV0300()
        {
            // Shortest path: no screen conversion and no separate file conversion, only the copy
            // and the project setting rewrite.
            string projectName = WNVManager.Default.VersionUpProjectName;

            // フォルダを作成し、作成したフォルダのパスを返却する
            SerializationManagerV0300.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "WNV4~" + System.DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;
            SerializationManagerV0300.Default.TemporaryFolderPath += Path.DirectorySeparatorChar + "WNV3";

            // Shared so the size count measures this folder.
            WNVManager.Default.TemporaryFolderPath = SerializationManagerV0300.Default.TemporaryFolderPath;
            if (!Directory.Exists(SerializationManagerV0300.Default.TemporaryFolderPath))
            {
                Directory.CreateDirectory(SerializationManagerV0300.Default.TemporaryFolderPath);
            }

            string message = string.Empty;

            // The copy step is the first work done in the new folder here.
            SerializationManagerV0300.Default.CopyNoChangeDataFiles(projectName);

            // プロジェクトファイルのサイズ集計
            var fileSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0);

            // プロジェクト情報設定ファイル
            message = SerializationManagerV0300.Default.ProjectSettingFileVersionUp(projectName, fileSize) ? versionUpCompleted : versionUpFailed;
            // The t2f entry is the only progress line this method adds.
            this.UpdateProgressList(t2fFileName, message);

            // Final hand-off.
            this.CopyAndDestroyChangedFiles(
                SerializationManagerV0300.Default.TemporaryFolderPath,
                SerializationManagerV0300.Default.OldProjectTemporaryPath);
        }

        /// <summary>
        /// NV 0301ファイル変換処理
        /// </summary>
        private void ConverterFilesForNV0301()
        {
            // Same as 0300 apart from the added screen conversion.
            string projectName = WNVManager.Default.VersionUpProjectName;

            // フォルダを作成し、作成したフォルダのパスを返却する
            SerializationManagerV0301.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "WNV4~" + System.DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;
            SerializationManagerV0301.Default.TemporaryFolderPath += Path.DirectorySeparatorChar + "WNV3";

            // Must be set before the size count.
            WNVManager.Default.TemporaryFolderPath = SerializationManagerV0301.Default.TemporaryFolderPath;
            if (!Directory.Exists(SerializationManagerV0301.Default.TemporaryFolderPath))
            {
                Directory.CreateDirectory(SerializationManagerV0301.Default.TemporaryFolderPath);
            }

            string message = string.Empty;
            // Its result is not put on the progress list, so t2f is the only entry this method
            // reports.
            ConvertScreenFiles(oldProjectTemporaryFolderPath);

            // The copy runs after the screens.
            SerializationManagerV0301.Default.CopyNoChangeDataFiles(projectName);

            // プロジェクトファイルのサイズ集計
            var fileSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0);

            // プロジェクト情報設定ファイル
            message = SerializationManagerV0301.Default.ProjectSettingFileVersionUp(projectName, fileSize) ? versionUpCompleted : versionUpFailed;
            // Reported under t2f.
            this.UpdateProgressList(t2fFileName, message);

            // Final hand-off.
            this.CopyAndDestroyChangedFiles(
                SerializationManagerV0301.Default.TemporaryFolderPath,
                SerializationManagerV0301.Default.OldProjectTemporaryPath);
        }

        /// <summary>
        /// NV 0302ファイル変換処理
        /// </summary>
        private void ConverterFilesForNV0302()
        {
            // This path converts screens and the message file before the common copy and setting
            // steps.
            string projectName = WNVManager.Default.VersionUpProjectName;

            // フォルダを作成し、作成したフォルダのパスを返却する
            SerializationManagerV0302.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "WNV4~" + System.DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;
            SerializationManagerV0302.Default.TemporaryFolderPath += Path.DirectorySeparatorChar + "WNV3";

            // Read by the size count below.
            WNVManager.Default.TemporaryFolderPath = SerializationManagerV0302.Default.TemporaryFolderPath;
            if (!Directory.Exists(SerializationManagerV0302.Default.TemporaryFolderPath))
            {
                Directory.CreateDirectory(SerializationManagerV0302.Default.TemporaryFolderPath);
            }

            string message = string.Empty;

            // Runs before the message conversion.
            ConvertScreenFiles(oldProjectTemporaryFolderPath);

            // メッセージ情報ファイル変換
            // NV3(Ver.5.11)
            message = SerializationManagerV0302.Default.MessageDataFileVersionUp() ? versionUpCompleted : versionUpFailed;
            // The message conversion needs no project name; its result goes under m2f.
            this.UpdateProgressList(m2fFileName, message);

            // The copy follows the message step.
            SerializationManagerV0302.Default.CopyNoChangeDataFiles(projectName);

            // プロジェクトファイルのサイズ集計
            var fileSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0);

            // プロジェクト情報設定ファイル
            message = SerializationManagerV0302.Default.ProjectSettingFileVersionUp(projectName, fileSize) ? versionUpCompleted : versionUpFailed;
            // Reported under t2f with the size measured after the copy.
            this.UpdateProgressList(t2fFileName, message);

            // Final hand-off, reached whatever the reported results.
            this.CopyAndDestroyChangedFiles(
                SerializationManagerV0302.Default.TemporaryFolderPath,
                SerializationManagerV0302.Default.OldProjectTemporaryPath);
        }
        #endregion
    }
}
