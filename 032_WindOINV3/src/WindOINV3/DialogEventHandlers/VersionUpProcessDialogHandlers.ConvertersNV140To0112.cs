/*
 * Converts a project saved by an older editor version into the current format, with one private
 * method per source version, each driving that version's SerializationManager singleton. Each
 * method creates a fresh timestamped working folder with a WNV3 subfolder and stores that path in
 * WNVManager.Default. It then calls the singleton's per-file VersionUp methods in a fixed order
 * and logs each true or false result to the progress list as the completed or failed text. A
 * failed step is logged but does not stop the steps after it. Files needing no change are copied
 * next, the working folder's user data size is measured, and the project setting file is converted
 * last with that size. Every method ends by passing the working folder and the old project's
 * temporary path to CopyAndDestroyChangedFiles.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TCE;
using TCE.ICore.Data;
using WindLDR.Globals.Functions;
using WindLDR.Serialization;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WindOINV3.Serialization;
using WindOINV4.NV4Converter.V170.Core;
using WindOINV4.NV4Converter.V180.Core;
using WindOINV4.NV4Converter.V0111.Core;
using WindOINV4.NV4Converter.V0112.Core;
using WindOINV4.NV4Converter.V140.Core;
using WindOINV4.NV4Converter.V150.Core;
using WindOINV4.NV4Converter.V190.Core;
using WindOINV4.NV4Converter.V0110.Core;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.WindLDRManager;


namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// バージョンアップ処理ダイアログのハンドラクラスを定義したクラス。
    /// </summary>
    /// <remarks>
    /// バージョンアップ処理に関する処理を取り扱う。
    /// </remarks>
    internal partial class VersionUpProcessDialogHandlers
    {
        #region NV3.1対応
        /// <summary>
        /// NV3.1作成プロジェクトファイルのバージョンアップ処理を実行するメソッド
        /// </summary>
        /// <remarks>
        /// バージョンアップ処理に必要な全てのファイルの変換処理を実行する。
        /// <para>
        /// 機器設定ファイル、社内通信(ネットワーク)設定ファイル、プロジェクト設定ファイルの変換処理を実行する。
        /// </para>
        /// </remarks>
        private void ConverterFilesForNV140()
        {
            // The project name is read once and passed to every conversion call below, so all
            // steps act on the same project.
            string versionUpProjectName = WNVManager.Default.VersionUpProjectName;
            // The folder name is WNV4~ plus an 18-digit timestamp (4 year, 2 month, 2 day, 2 hour,
            // 2 minute, 2 second and 4 ten-thousandths-of-a-second digits), so each run gets its
            // own folder unless two start within the same ten-thousandth of a second;
            // CreateDirectory returns the folder, and its full path is kept.
            SerializationManager140.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "WNV4~" + DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;

            //一時保存用の格納先フォルダパスを設定する
            SerializationManager140.Default.TemporaryFolderPath =
                 SerializationManager140.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "WNV3";
            // WNVManager.Default must hold the same WNV3 path, because CalculateUserDataSize below
            // reads it from there and has to measure the folder the converters write into.
            WNVManager.Default.TemporaryFolderPath = SerializationManager140.Default.TemporaryFolderPath;

            //一時保存用の格納先フォルダが存在しなければここで作成する
            if (!Directory.Exists(SerializationManager140.Default.TemporaryFolderPath))
            {
                // The parent folder was created just above, so the WNV3 subfolder is normally
                // absent at this point and is created here.
                Directory.CreateDirectory(SerializationManager140.Default.TemporaryFolderPath);
            }

            //機器設定ファイルを変換して格納する
            string completed
                = SerializationManager140.Default.CommunicationInterfaceDataVersionUp(versionUpProjectName) ? versionUpCompleted : versionUpFailed;
            // The boolean result becomes the shared completed or failed text and is logged against
            // the p2f entry; the same variable is reused for each later step.
            UpdateProgressList(p2fFileName, completed);

            //社内通信(ネットワーク)設定ファイルを変換して格納する
            completed
                = SerializationManager140.Default.NetworkSettingsDataFileVersionUp(versionUpProjectName) ? versionUpCompleted : versionUpFailed;
            // The network settings result is logged under the q2f entry in the same way.
            UpdateProgressList(q2fFileName, completed);

            //変換しないでコピーするファイルをコピーする
            SerializationManager140.Default.CopyNoChangeDataFiles(versionUpProjectName);

            //現在のユーザデータサイズを取得する
            uint userDataSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0u);

            //プロジェクト設定ファイルを変換して格納する
            completed
                = SerializationManager140.Default.ProjectSettingFileVersionUp(versionUpProjectName, userDataSize) ? versionUpCompleted : versionUpFailed;
            // The project setting file comes last because it takes the user data size, which is
            // measured only after the converted and copied files are in the working folder; a file
            // written after this point would not be counted in that size.
            UpdateProgressList(t2fFileName, completed);

            // The new WNV3 working folder and the old project's temporary path are passed together
            // only after every status has been logged.
            CopyAndDestroyChangedFiles(SerializationManager140.Default.TemporaryFolderPath, SerializationManager140.Default.OldProjectTemporaryPath);
        }

        /// <summary>
        /// NV3.2作成プロジェクトファイルのバージョンアップ処理を実行するメソッド
        /// </summary>
        /// <remarks>
        /// バージョンアップ処理に必要な全てのファイルの変換処理を実行する。
        /// <para>
        /// 機器設定ファイル、画面ファイル、プロジェクト設定ファイルの変換処理を実行する。
        /// </para>
        /// </remarks>
        private void ConverterFilesForNV150()
        {
            // Follows the same sequence as ConverterFilesForNV140, except that screen files are
            // converted where the NV140 flow converts the network settings file.
            string versionUpProjectName = WNVManager.Default.VersionUpProjectName;
            // A new timestamped WNV4~ folder is created for this run, so files from an earlier
            // conversion are not reused.
            SerializationManager150.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "WNV4~" + DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;

            // 一時保存用の格納先フォルダパスを設定する。
            SerializationManager150.Default.TemporaryFolderPath =
                 SerializationManager150.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "WNV3";
            // Shared with WNVManager.Default so that the later size measurement reads this same
            // folder.
            WNVManager.Default.TemporaryFolderPath = SerializationManager150.Default.TemporaryFolderPath;

            //一時保存用の格納先フォルダが存在しなければここで作成する
            if (!Directory.Exists(SerializationManager150.Default.TemporaryFolderPath))
            {
                // Creates the WNV3 subfolder inside the folder created a few lines above.
                Directory.CreateDirectory(SerializationManager150.Default.TemporaryFolderPath);
            }

            //機器設定ファイルを変換して格納する
            string completed
                = SerializationManager150.Default.CommunicationInterfaceDataVersionUp(versionUpProjectName) ? versionUpCompleted : versionUpFailed;
            // Device settings status goes to the p2f entry; the screen conversion that follows
            // logs no status of its own in this method.
            UpdateProgressList(p2fFileName, completed);

            // 画面ファイルを変換して格納する
            ConvertScreenFiles(oldProjectTemporaryFolderPath);

            //変換しないでコピーするファイルをコピーする
            SerializationManager150.Default.CopyNoChangeDataFiles(versionUpProjectName);

            //現在のユーザデータサイズを取得する
            uint userDataSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0u);

            //プロジェクト設定ファイルを変換して格納する。
            completed
                = SerializationManager150.Default.ProjectSettingFileVersionUp(versionUpProjectName, userDataSize) ? versionUpCompleted : versionUpFailed;
            // The size passed in was measured after the screens and unchanged files were written,
            // so it includes them.
            UpdateProgressList(t2fFileName, completed);

            // Runs last, so the working folder already holds every converted and copied file.
            CopyAndDestroyChangedFiles(SerializationManager150.Default.TemporaryFolderPath, SerializationManager150.Default.OldProjectTemporaryPath);
        }

        /// <summary>
        /// NV3.3作成プロジェクトファイルのバージョンアップ処理を実行するメソッド
        /// </summary>
        /// <remarks>
        /// バージョンアップ処理に必要な全てのファイルの変換処理を実行する。
        /// <para>
        /// 機器設定ファイル、ロギング設定ファイル、シンボル一括登録ファイル、社内通信(ネットワーク)設定ファイル、
        /// プロジェクト設定ファイルの変換処理を実行する。
        /// </para>
        /// </remarks>
        private void ConverterFilesForNV170()
        {
            // The NV170 flow wraps a TCE session around its conversions: the session is set up
            // after the device settings are converted and closed through the main form at the end,
            // with logging settings, tag data and network settings converted in between.
            string versionUpProjectName = WNVManager.Default.VersionUpProjectName;
            // Fresh WNV4~ folder for this run, named with the same 18-digit timestamp format as
            // the other methods.
            SerializationManager170.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "WNV4~" + DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;

            //一時保存用の格納先フォルダパスを設定する
            SerializationManager170.Default.TemporaryFolderPath =
                 SerializationManager170.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "WNV3";
            // Points WNVManager.Default at the WNV3 subfolder before any file is written.
            WNVManager.Default.TemporaryFolderPath = SerializationManager170.Default.TemporaryFolderPath;

            //一時保存用の格納先フォルダが存在しなければここで作成する
            if (!Directory.Exists(SerializationManager170.Default.TemporaryFolderPath))
            {
                // CreateDirectory makes the WNV3 subfolder if the check above finds it missing.
                Directory.CreateDirectory(SerializationManager170.Default.TemporaryFolderPath);
            }

            //機器設定ファイルを変換して格納する
            string completed
                = SerializationManager170.Default.CommunicationInterfaceDataVersionUp(versionUpProjectName) ? versionUpCompleted : versionUpFailed;
            // Logged under p2f before the TCE setup, so this status covers only the device
            // settings file.
            UpdateProgressList(p2fFileName, completed);

            // Called after the device settings file is in the working folder and before the
            // logging settings are converted; the session it sets up is closed through TCEManager
            // at the end of this method.
            SetTCEForVersionUp(versionUpProjectName);

            //ロギング設定ファイルを変換して格納する
            completed
                = SerializationManager170.Default.LogSettingFileVersionUp(versionUpProjectName) ? versionUpCompleted : versionUpFailed;
            // Logging status goes to l2f; the tag data save in the next statement uses the base
            // manager's OldProjectTemporaryPath and the current project name, and logs no status.
            UpdateProgressList(l2fFileName, completed);

            // シンボル一括登録ファイルを変換して格納する
            WindOINV3.Serialization.SerializationManager.Default.SaveABTagDataFile(WNVManager.Default.ProjectName, WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.OldProjectTemporaryPath, null);

            // 社内通信(ネットワーク)設定ファイルを変換して格納する
            completed
                = SerializationManager170.Default.NetworkSettingsDataFileVersionUp(versionUpProjectName) ? versionUpCompleted : versionUpFailed;
            // Network settings status goes to q2f, after the tag data has been saved.
            UpdateProgressList(q2fFileName, completed);

            //変換しないでコピーするファイルをコピーする
            SerializationManager170.Default.CopyNoChangeDataFiles(versionUpProjectName);
            //現在のユーザデータサイズを取得する
            uint userDataSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0u);

            //プロジェクト設定ファイルを変換して格納する
            completed
                = SerializationManager170.Default.ProjectSettingFileVersionUp(versionUpProjectName, userDataSize) ? versionUpCompleted : versionUpFailed;
            // The size passed in includes the logging, tag, network and unchanged files already
            // written.
            UpdateProgressList(t2fFileName, completed);

            // Runs before the TCE close below, so the TCE session is still open while the files
            // are handed over.
            CopyAndDestroyChangedFiles(SerializationManager170.Default.TemporaryFolderPath, SerializationManager170.Default.OldProjectTemporaryPath);

            //バージョンアッププロセスの最後でTCEManager.Instance.TCEGUIを閉じる
            CloseTCE clsTCE = new CloseTCE(TCEManager.Instance.Close);
            // The main form is looked up so that TCEManager.Instance.Close can be run through its
            // Invoke, which executes the delegate on the thread that owns the form.
            Form frmMain = WNVHelperFunction.GetMainForm();
            // Control.Invoke waits until the delegate has finished on the form's thread before
            // this method returns.
            if (frmMain != null && frmMain.InvokeRequired) frmMain.Invoke(clsTCE);

        }

        /// <summary>
        /// NV3.4作成プロジェクトファイルのバージョンアップ処理を実行するメソッド
        /// </summary>
        /// <remarks>
        /// バージョンアップ処理に必要な全てのファイルの変換処理を実行する。
        /// <para>
        /// 機器設定ファイル、画面ファイル、プロジェクト設定ファイルの変換処理を実行する。
        /// </para>
        /// </remarks>
        private void ConverterFilesForNV180()
        {
            // Same steps as ConverterFilesForNV150, run through the NV180 singleton.
            string versionUpProjectName = WNVManager.Default.VersionUpProjectName;
            // Creates this run's WNV4~ timestamped folder and keeps its full path.
            SerializationManager180.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "WNV4~" + DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;

            //一時保存用の格納先フォルダパスを設定する
            SerializationManager180.Default.TemporaryFolderPath =
                 SerializationManager180.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "WNV3";
            // The WNV3 path is copied into WNVManager.Default so the size measurement reads the
            // folder written here.
            WNVManager.Default.TemporaryFolderPath = SerializationManager180.Default.TemporaryFolderPath;

            //一時保存用の格納先フォルダが存在しなければここで作成する
            if (!Directory.Exists(SerializationManager180.Default.TemporaryFolderPath))
            {
                // Creates the WNV3 subfolder beneath the new timestamped folder.
                Directory.CreateDirectory(SerializationManager180.Default.TemporaryFolderPath);
            }

            //機器設定ファイルを変換して格納する
            string completed
                = SerializationManager180.Default.CommunicationInterfaceDataVersionUp(versionUpProjectName) ? versionUpCompleted : versionUpFailed;
            // Device settings status goes to p2f; screens are converted next without a status
            // entry.
            UpdateProgressList(p2fFileName, completed);

            // 画面ファイルを変換して格納する
            ConvertScreenFiles(oldProjectTemporaryFolderPath);

            //変換しないでコピーするファイルをコピーする
            SerializationManager180.Default.CopyNoChangeDataFiles(versionUpProjectName);
            //現在のユーザデータサイズを取得する
            uint userDataSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0u);

            //プロジェクト設定ファイルを変換して格納する
            completed
                = SerializationManager180.Default.ProjectSettingFileVersionUp(versionUpProjectName, userDataSize) ? versionUpCompleted : versionUpFailed;
            // Project settings status goes to t2f once the size of every earlier file is known.
            UpdateProgressList(t2fFileName, completed);

            // The final hand-over of the working folder and the old project's temporary path.
            CopyAndDestroyChangedFiles(SerializationManager180.Default.TemporaryFolderPath, SerializationManager180.Default.OldProjectTemporaryPath);

        }
        #endregion

        /// <summary>
        /// Converts an NV190 project by loading the device-name-to-protocol map from the P2F file,
        /// writing the ExternalIO JSON file and converting the tag file, then converting screens,
        /// copying unchanged files and converting the project setting file.
        /// </summary>
        private void ConverterFilesForNV190()
        {
            // The same project name is passed to the mapping load, the tag conversion, the
            // compressed tag save and the project setting conversion.
            string versionUpProjectName = WNVManager.Default.VersionUpProjectName;
            // Builds the timestamped WNV4~ working folder for this run.
            SerializationManager190.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "WNV4~" + DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;

            //一時保存用の格納先フォルダパスを設定する
            SerializationManager190.Default.TemporaryFolderPath =
                 SerializationManager190.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "WNV3";
            // WNVManager.Default gets the WNV3 path before anything is measured or written.
            WNVManager.Default.TemporaryFolderPath = SerializationManager190.Default.TemporaryFolderPath;

            //一時保存用の格納先フォルダが存在しなければここで作成する
            if (!Directory.Exists(SerializationManager190.Default.TemporaryFolderPath))
            {
                // Creates the WNV3 subfolder if it is missing.
                Directory.CreateDirectory(SerializationManager190.Default.TemporaryFolderPath);
            }

            //機器情報のPタグ（ExternalIOデータを取得する）
            SerializationManager190.Default.LoadMapOfExternalDeviceNameAndProtocolFromP2F(versionUpProjectName);

            //ExternalIOデータのJSONファイルを作成する
            SerializationManager190.Default.CreateTCEProgramFileInformation();

            //TAGファイルを変換して格納する
            string completed = SerializationManager190.Default.NV4TagFileVersionUp(versionUpProjectName) ? versionUpCompleted : versionUpFailed;
            // The INI copy and the compressed tag save run only when the tag conversion returned
            // true, because the status text is compared with the completed text; on failure both
            // are skipped, but the failure is still logged below.
            if (versionUpCompleted.Equals(completed))
            {
                 // The unchanged INI files are copied before the compressed tag data is saved, and
                 // both only on success.
                 SerializationManager190.Default.CopyNoChangeINIFiles();
                //tag.oin3.jsonの変更項目のシンボルは置換情報でシンボルを置換した後のTagDataオブジェクトを取得するのでソースが置換前のTAGデータに依存する。なので
                //NV3以下の旧TAGファイルを移動した後のバージョンアップ処理で遅延処理とする
                //大量のデータ更新になるので圧縮データファイルを利用する。
                SerializationManager190.Default.SaveCompressedTagDataFile(versionUpProjectName);
            }


            // Logged under d2f after the optional steps, so the status reflects only
            // NV4TagFileVersionUp, not the INI copy or the save.
            UpdateProgressList(d2fFileName, completed);

            // 画面ファイルを変換して格納する
            ConvertScreenFiles(oldProjectTemporaryFolderPath);

            //変換しないでコピーするファイルをコピーする
            SerializationManager190.Default.CopyNoChangeDataFiles(versionUpProjectName);
            //現在のユーザデータサイズを取得する
            uint userDataSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0u);

            //プロジェクト設定ファイルを変換して格納する
            completed
                = SerializationManager190.Default.ProjectSettingFileVersionUp(versionUpProjectName, userDataSize) ? versionUpCompleted : versionUpFailed;
            // Project settings status goes to t2f, using the size measured after screens and
            // unchanged files were written.
            UpdateProgressList(t2fFileName, completed);

            // Ends the NV190 flow by handing over the working folder and the old project's
            // temporary path.
            CopyAndDestroyChangedFiles(SerializationManager190.Default.TemporaryFolderPath, SerializationManager190.Default.OldProjectTemporaryPath);
        }

        /// <summary>
        /// The NV0110 flow converts the device settings, sets up TCE for the tag file and publishes
        /// the NV3 symbol table. It then runs the same tag-file sequence as ConverterFilesForNV190,
        /// followed by the unchanged-file copy and the project setting file.
        /// </summary>
        private void ConverterFilesForNV0110()
        {
            // Project name shared by every conversion call in this method.
            string versionUpProjectName = WNVManager.Default.VersionUpProjectName;
            // New timestamped WNV4~ folder for this run.
            SerializationManagerV0110.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "WNV4~" + DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;

            //一時保存用の格納先フォルダパスを設定する
            SerializationManagerV0110.Default.TemporaryFolderPath =
                 SerializationManagerV0110.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "WNV3";
            // WNVManager.Default must point at the WNV3 folder before CalculateUserDataSize is
            // called below.
            WNVManager.Default.TemporaryFolderPath = SerializationManagerV0110.Default.TemporaryFolderPath;

            //一時保存用の格納先フォルダが存在しなければここで作成する
            if (!Directory.Exists(SerializationManagerV0110.Default.TemporaryFolderPath))
            {
                // Creates the WNV3 subfolder if it is missing.
                Directory.CreateDirectory(SerializationManagerV0110.Default.TemporaryFolderPath);
            }

            //機器設定ファイルを変換して格納する
            string completed
                = SerializationManagerV0110.Default.CommunicationInterfaceDataVersionUp(versionUpProjectName) ? versionUpCompleted : versionUpFailed;
            // Device settings status goes to p2f before any tag-related setup starts.
            UpdateProgressList(p2fFileName, completed);

            // Runs after the device settings conversion and before the symbol table is assigned
            // and the device map is loaded for the tag conversion.
            SetTCEForVersionUpForTagFile(versionUpProjectName);

            //シンボルテーブルを静的クラスに設定する。
            WindOINV4.TagManager.NV3HelperFunctions.WNVSymbolTable = WNVManager.Default.NV3SymbolTable;

            //機器情報のPタグ（ExternalIOデータを取得する）
            SerializationManagerV0110.Default.LoadMapOfExternalDeviceNameAndProtocolFromP2F(versionUpProjectName);

            //ExternalIOデータのJSONファイルを作成する
            SerializationManagerV0110.Default.CreateTCEProgramFileInformation();

            //TAGファイルを変換して格納する
            completed = SerializationManagerV0110.Default.NV4TagFileVersionUp(versionUpProjectName) ? versionUpCompleted : versionUpFailed;
            // As in the NV190 flow, the INI copy and compressed tag save happen only when the tag
            // conversion succeeded.
            if (versionUpCompleted.Equals(completed))
            {
                // Unchanged INI files are copied ahead of the compressed tag save.
                SerializationManagerV0110.Default.CopyNoChangeINIFiles();
                //tag.oin3.jsonの変更項目のシンボルは置換情報でシンボルを置換した後のTagDataオブジェクトを取得するのでソースが置換前のTAGデータに依存する。なので
                //NV3以下の旧TAGファイルを移動した後のバージョンアップ処理で遅延処理とする
                //大量のデータ更新になるので圧縮データファイルを利用する。
                SerializationManagerV0110.Default.SaveCompressedTagDataFile(versionUpProjectName);
            }


            // d2f status reflects only the tag conversion result.
            UpdateProgressList(d2fFileName, completed);

            //変換しないでコピーするファイルをコピーする
            SerializationManagerV0110.Default.CopyNoChangeDataFiles(versionUpProjectName);
            //現在のユーザデータサイズを取得する
            uint userDataSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0u);

            //プロジェクト設定ファイルを変換して格納する
            completed
                = SerializationManagerV0110.Default.ProjectSettingFileVersionUp(versionUpProjectName, userDataSize) ? versionUpCompleted : versionUpFailed;
            // The project setting file is converted with the size measured after the unchanged
            // files were copied.
            UpdateProgressList(t2fFileName, completed);

            // Final hand-over of the working folder and the old project's temporary path.
            CopyAndDestroyChangedFiles(SerializationManagerV0110.Default.TemporaryFolderPath, SerializationManagerV0110.Default.OldProjectTemporaryPath);
        }

        /// <summary>
        /// The NV0111 flow converts the device, network and logging settings and then the screens,
        /// before the unchanged-file copy and the project setting file; it has no tag-file or TCE
        /// step.
        /// </summary>
        private void ConverterFilesForNV0111()
        {
            // Project name read once for all conversion calls.
            string versionUpProjectName = WNVManager.Default.VersionUpProjectName;
            // Timestamped WNV4~ folder for this run.
            SerializationManagerV0111.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "WNV4~" + DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;

            //一時保存用の格納先フォルダパスを設定する
            SerializationManagerV0111.Default.TemporaryFolderPath =
                 SerializationManagerV0111.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "WNV3";
            // Shares the WNV3 path with WNVManager.Default for the later size measurement.
            WNVManager.Default.TemporaryFolderPath = SerializationManagerV0111.Default.TemporaryFolderPath;

            //一時保存用の格納先フォルダが存在しなければここで作成する
            if (!Directory.Exists(SerializationManagerV0111.Default.TemporaryFolderPath))
            {
                // Creates the WNV3 subfolder if it is missing.
                Directory.CreateDirectory(SerializationManagerV0111.Default.TemporaryFolderPath);
            }

            //機器設定ファイルを変換して格納する
            string completed
                = SerializationManagerV0111.Default.CommunicationInterfaceDataVersionUp(versionUpProjectName) ? versionUpCompleted : versionUpFailed;
            // Device settings status goes to p2f.
            UpdateProgressList(p2fFileName, completed);

            // 社内通信(ネットワーク)設定ファイルを変換して格納する
            completed
                = SerializationManagerV0111.Default.NetworkSettingsDataFileVersionUp(versionUpProjectName) ? versionUpCompleted : versionUpFailed;
            // Network settings status goes to q2f, overwriting the device result in the shared
            // variable after it has been logged.
            UpdateProgressList(q2fFileName, completed);

            //ロギング設定ファイルを変換して格納する
            completed
                = SerializationManagerV0111.Default.LogSettingFileVersionUp(versionUpProjectName) ? versionUpCompleted : versionUpFailed;
            // Logging settings status goes to l2f before screens are converted.
            UpdateProgressList(l2fFileName, completed);

            // 画面ファイルを変換して格納する
            ConvertScreenFiles(oldProjectTemporaryFolderPath);

            //変換しないでコピーするファイルをコピーする
            SerializationManagerV0111.Default.CopyNoChangeDataFiles(versionUpProjectName);
            //現在のユーザデータサイズを取得する
            uint userDataSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0u);

            //プロジェクト設定ファイルを変換して格納する
            completed
                = SerializationManagerV0111.Default.ProjectSettingFileVersionUp(versionUpProjectName, userDataSize) ? versionUpCompleted : versionUpFailed;
            // Project settings status goes to t2f.
            UpdateProgressList(t2fFileName, completed);

            // Hands over the working folder and the old project's temporary path once every status
            // has been logged.
            CopyAndDestroyChangedFiles(SerializationManagerV0111.Default.TemporaryFolderPath, SerializationManagerV0111.Default.OldProjectTemporaryPath);
        }

        /// <summary>
        /// The NV0112 flow converts the network settings before the device settings, then the
        /// bitmap, logging, screen and message data files, and finally copies unchanged files and
        /// converts the project setting file.
        /// </summary>
        private void ConverterFilesForNV0112()
        {
            // Project name used by every converter here except MessageDataFileVersionUp.
            string versionUpProjectName = WNVManager.Default.VersionUpProjectName;
            // Timestamped WNV4~ folder for this run.
            SerializationManagerV0112.Default.TemporaryFolderPath = Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "WNV4~" + DateTime.Now.ToString("yyyyMMddHHmmssffff")).FullName;

            //一時保存用の格納先フォルダパスを設定する
            SerializationManagerV0112.Default.TemporaryFolderPath =
                 SerializationManagerV0112.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "WNV3";
            // WNVManager.Default must share this WNV3 path for the size measurement.
            WNVManager.Default.TemporaryFolderPath = SerializationManagerV0112.Default.TemporaryFolderPath;

            //一時保存用の格納先フォルダが存在しなければここで作成する
            if (!Directory.Exists(SerializationManagerV0112.Default.TemporaryFolderPath))
            {
                // Creates the WNV3 subfolder if it is missing.
                Directory.CreateDirectory(SerializationManagerV0112.Default.TemporaryFolderPath);
            }

            // The empty value is overwritten by the first conversion below before it is read.
            string completed = string.Empty;

            // 社内通信(ネットワーク)設定ファイルを変換して格納する
            completed
                = SerializationManagerV0112.Default.NetworkSettingsDataFileVersionUp(versionUpProjectName) ? versionUpCompleted : versionUpFailed;
            // Network settings status goes to q2f; in this flow it is the first entry logged.
            UpdateProgressList(q2fFileName, completed);

            //機器設定ファイルを変換して格納する
            completed
                = SerializationManagerV0112.Default.CommunicationInterfaceDataVersionUp(versionUpProjectName) ? versionUpCompleted : versionUpFailed;
            // Device settings status goes to p2f.
            UpdateProgressList(p2fFileName, completed);

            //ビットマップデータファイルを変換して格納する
            completed
                = SerializationManagerV0112.Default.BitmapDataFileVersionUp(versionUpProjectName) ? versionUpCompleted : versionUpFailed;
            // Bitmap data status goes to b2f.
            UpdateProgressList(b2fFileName, completed);

            //ロギング設定ファイルを変換して格納する
            completed
                = SerializationManagerV0112.Default.LogSettingFileVersionUp(versionUpProjectName) ? versionUpCompleted : versionUpFailed;
            // Logging settings status goes to l2f.
            UpdateProgressList(l2fFileName, completed);

            // 画面ファイルを変換して格納する
            ConvertScreenFiles(oldProjectTemporaryFolderPath);

            //メッセージデータファイルを変換して格納する
            completed
                = SerializationManagerV0112.Default.MessageDataFileVersionUp() ? versionUpCompleted : versionUpFailed;
            // MessageDataFileVersionUp takes no project name, unlike the other converters here;
            // its status goes to m2f.
            UpdateProgressList(m2fFileName, completed);

            //変換しないでコピーするファイルをコピーする
            SerializationManagerV0112.Default.CopyNoChangeDataFiles(versionUpProjectName);
            //現在のユーザデータサイズを取得する
            uint userDataSize = WNVManager.Default.CalculateUserDataSize(WNVManager.Default.TemporaryFolderPath, 0u);
            
            //プロジェクト設定ファイルを変換して格納する
            completed
                = SerializationManagerV0112.Default.ProjectSettingFileVersionUp(versionUpProjectName, userDataSize) ? versionUpCompleted : versionUpFailed;
            // The size passed in covers all files written above, including bitmap and message
            // data.
            UpdateProgressList(t2fFileName, completed);
            
            // Ends the NV0112 flow by handing over the working folder and the old project's
            // temporary path.
            CopyAndDestroyChangedFiles(SerializationManagerV0112.Default.TemporaryFolderPath, SerializationManagerV0112.Default.OldProjectTemporaryPath);
        }


    }

}
