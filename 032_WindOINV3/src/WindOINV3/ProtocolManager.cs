/*
 * Builds the list of user-communication protocol entries from the project's interface settings,
 * runs the protocol library dialog and decides which protocol object the caller ends up holding,
 * and prepares the save path for a protocol file, asking before an existing file is overwritten.
 * It also adds up the byte length of a command's data-setting items and rejects totals above 1500,
 * and it tests single bits in a 64-bit value. Initialize writes into mProjectSettingCDC, which
 * only the overloaded constructor sets, so it relies on that constructor having run first.
 * mProtocolMap is rebuilt on every dialog call and shared with the browser CDC that the dialog
 * fills.
 */
using System.Collections.Generic;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.DialogEventHandlers;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;
using WindLDR;
using System;
using System.IO;
using System.Windows.Forms;
using WindOINV3;
using System.Linq;
using WindOINV3.Drawing;

namespace WindOINV3
{
    /// <summary>
    /// プロトコルマネージャークラス
    /// </summary>
    public class ProtocolManager
    {
        /// <summary>
        /// ユーザーインターフェイスCDC
        /// </summary>
        private UserCommunicationCDC mUserCommunicationCDC;

        /// <summary>
        /// 任意プロトコル表示用ファイル
        /// </summary>
        private Dictionary<string, ProtocolCDC> mProtocolMap;

        /// <summary>
        /// プロジェクト設定画面CDC
        /// </summary>
        private ProjectSettingCDC mProjectSettingCDC;

        /// <summary>
        /// USRのレジスタ設定UI中のADDフォルダに対応するフォルダ名
        /// </summary>
        public string USRDirName
        {
            get { return strUSRDirName; }
            set { strUSRDirName = value; }
        }
        private string strUSRDirName = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProtocolManager()
        {
        }

        /// <summary>
        /// オーバーロードコンストラクタ
        /// </summary>
        /// <param name="objProjectSettingCDC">プロジェクト設定画面CDC</param>
        public ProtocolManager(ProjectSettingCDC objProjectSettingCDC)
        {
            // The CDC must be stored before Initialize runs, because Initialize clears and refills
            // its UserCommunicationCDC.ArrProtocolCDC.
            this.mProjectSettingCDC = objProjectSettingCDC;
            this.Initialize();
        }

        /// <summary>
        /// 初期化です。
        /// </summary>
        public void Initialize()
        {
            // This first ProtocolCDC is replaced in each branch below, and commIFData is filled
            // through the ref call that follows.
            ProtocolCDC protocolCDC = new ProtocolCDC();
            CommunicationInterface commIFData = new CommunicationInterface();
            bool isUsercomm1 = false;
            bool isUsercomm2 = false;
            bool isUsercomm3 = false;

            // 通信I/F設定から取得
            ConfigurationDataBase.Default.ProjectData.GetCommunicationInterfaceData(ref commIFData);

            // Every selectable protocol of every interface column is scanned, but the flags only
            // record presence, so a protocol listed in several columns still produces one entry.
            int ifColumnCount = commIFData.InterfaceBaseCDC.Count();
            for (int colIndex = 0; colIndex < ifColumnCount; colIndex++)
            {
                int protocolCount = commIFData.InterfaceBaseCDC[colIndex].ArrSelectableProtocols.Count();
                for (int protocolIndex = 0; protocolIndex < protocolCount; protocolIndex++)
                {
                    eSelectableProtocol eProtocol = eSelectableProtocol.E_PROTOCOL_NA;
                    eProtocol = commIFData.InterfaceBaseCDC[colIndex].ArrSelectableProtocols[protocolIndex];

                    // Protocol values other than these three cases are ignored, and
                    // C_SP_ETHERNET_PROT is the one that sets the third flag.
                    switch (eProtocol)
                    {
                        case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1:
                            if (isUsercomm1 == false)
                            {
                                isUsercomm1 = true;
                            }
                            break;
                        case eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2:
                            if (isUsercomm2 == false)
                            {
                                isUsercomm2 = true;
                            }
                            break;
                        case eSelectableProtocol.C_SP_ETHERNET_PROT:
                            if (isUsercomm3 == false)
                            {
                                isUsercomm3 = true;
                            }
                            break;
                    }
                }
            }

            // The list is cleared so repeated calls do not pile up entries, and entries are added
            // in fixed order 1, 2, 3 whatever order the columns list them in; for example, columns
            // listing USER_COMMUNICATION_2 twice and the Ethernet protocol once give two entries,
            // the comm2 one first and then the comm3 one.
            this.mProjectSettingCDC.UserCommunicationCDC.ArrProtocolCDC.Clear();
            if (isUsercomm1 == true)
            {
                protocolCDC = new ProtocolCDC();
                // All three entries take the same ProtocolName resource and differ only in their
                // UserCommunication text; only this first entry gets an InchingUse string, while
                // the other two get an empty one.
                protocolCDC.ProtocolName = XMLResourceManager.Default.GetMLString("WNV_NA_50");
                protocolCDC.UserCommunication = XMLResourceManager.Default.GetMLString("WNV_USERCOMM1_50");
                // ユーザ通信（使用インチング）の値をUSRプロトコルの各パラメータに取得
                protocolCDC.InchingUse = XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_INCHING_NA_50");
                this.mProjectSettingCDC.UserCommunicationCDC.ArrProtocolCDC.Add(protocolCDC);
            }

            if (isUsercomm2 == true)
            {
                protocolCDC = new ProtocolCDC();
                protocolCDC.ProtocolName = XMLResourceManager.Default.GetMLString("WNV_NA_50");
                protocolCDC.UserCommunication = XMLResourceManager.Default.GetMLString("WNV_USERCOMM2_50");
                // ユーザ通信（使用インチング）の値をUSRプロトコルの各パラメータに取得
                protocolCDC.InchingUse = string.Empty; ;
                this.mProjectSettingCDC.UserCommunicationCDC.ArrProtocolCDC.Add(protocolCDC);
            }

            if (isUsercomm3 == true)
            {
                protocolCDC = new ProtocolCDC();
                protocolCDC.ProtocolName = XMLResourceManager.Default.GetMLString("WNV_NA_50");
                protocolCDC.UserCommunication = XMLResourceManager.Default.GetMLString("WNV_USERCOMM3_50");
                protocolCDC.InchingUse = string.Empty;
                this.mProjectSettingCDC.UserCommunicationCDC.ArrProtocolCDC.Add(protocolCDC);
            }
        }

        /// <summary>
        /// プロトコルライブラリダイアログを表示します。
        /// </summary>
        /// <param name="a_eActor">呼び出し元イベント</param>
        /// <param name="a_ProtocolCDC">プロトコル設定CDC</param>
        public void InvokeProtocolLibraryDialog(eActor a_eActor, ref ProtocolCDC a_ProtocolCDC, ref bool parentForm)
        {
            // バックアップ用 WST-NB4-HMC-511
            ProtocolCDC backup_ProtocolCDC = (ProtocolCDC)a_ProtocolCDC.Clone();

            // A new map is made on each call and passed to ProtocolLibBrowserCDC, whose
            // ProtocolMap is what the lookup below searches for the selected name.
            this.mProtocolMap = new Dictionary<string, ProtocolCDC>();
            this.mProtocolMap.Clear();

            ProtocolLibBrowserCDC protocolLibBrowserCDC = new ProtocolLibBrowserCDC(this.mProtocolMap);
            protocolLibBrowserCDC.Actor = a_eActor;

            // Only the command-settings caller preselects its current protocol name; for other
            // actors SelectedProtocolFileName keeps whatever the browser CDC starts with.
            if (a_eActor == eActor.PROTOCOL_LIB_DLG_FOR_COMMAND)
            {
                // 任意プロトコルコマンド設定画面から入ったら名称も渡す。
                protocolLibBrowserCDC.SelectedProtocolFileName = a_ProtocolCDC.ProtocolName;
            }

            // DialogResult is read straight after this constructor with no further call, so the
            // outcome depends on the dialog having finished by the time the handler is built.
            ProtocolLibDlgHandler protocolLibDlgHandler = new ProtocolLibDlgHandler(protocolLibBrowserCDC, parentForm);

            // The caller's reference takes the selected protocol only when the dialog ends with OK
            // and the name is in the map. Otherwise the clone taken above is handed back.
            ProtocolCDC foundProtocolCDC = null;
            if (protocolLibDlgHandler.ProtocolLibDialog.DialogResult == DialogResult.OK
                && protocolLibBrowserCDC.SelectedProtocolFileName != null
                && protocolLibBrowserCDC.ProtocolMap.TryGetValue(protocolLibBrowserCDC.SelectedProtocolFileName, out foundProtocolCDC))
            {
                a_ProtocolCDC = foundProtocolCDC;
            }
            else
            {
                a_ProtocolCDC = backup_ProtocolCDC;
            }

            // 取得した値を設定画面に渡す。
            ProtocolCDC selectedProtocolCDC = new ProtocolCDC();
            int cnt = protocolLibBrowserCDC.ProtocolMap.Count;
            // parentForm is a ref parameter, so setting it to true here reaches the caller; a
            // cancelled dialog leaves it as passed in.
            if (protocolLibDlgHandler.ProtocolLibDialog.DialogResult == DialogResult.OK)
            {
                if(a_eActor == eActor.PROTOCOL_LIB_DLG_FOR_COMMAND)
                {
                    string selectedProtocolFileName = protocolLibBrowserCDC.SelectedProtocolFileName;
                    if (foundProtocolCDC != null)
                    {
                        // When a protocol was found, each normal command of the backup copy has
                        // its trigger condition fetched from the temporary map and registered back
                        // under the same key with the flag set to true.
                        for (int i = 0; i < backup_ProtocolCDC.NormalCommandList.Count; i++)
                        {
                            TriggerConditionSettingCDC tmpTriggerConditionSetting = WNVScreenEntityManager.Default.GetTriggerConditionSettingCDCFromTempMap(backup_ProtocolCDC.NormalCommandList[i].objTriggerConditionCDC);
                            WNVScreenEntityManager.Default.RegisterTriggerCondtnToTempMap(backup_ProtocolCDC.NormalCommandList[i].objTriggerConditionCDC, tmpTriggerConditionSetting, true);
                        }
                    }
                    // Taking this return skips the assignment to parentForm, so the caller's flag
                    // stays unchanged on that path.
                    if ((this.mProtocolMap.ContainsKey(selectedProtocolCDC.ProtocolName) == true))
                    {
                        return;
                    }
                }
                parentForm = true;
            }
        }

        /// <summary>
        /// コマンド設定データのサイズを計算します。
        /// </summary>
        /// <param name="commandType">コマンドタイプ</param>
        /// <param name="commandSettingCDC">コマンド設定</param>
        /// <returns>true:OK</returns>
        public bool ValidateCommandDataSize(eCommandType commandType, CommandSettingCDC commandSettingCDC)
        {
            bool isValid = true;
            // The size is computed through WNVManager.Default.ProtocolManager rather than this
            // instance; the check is strictly greater than 1500, so exactly 1500 passes, and a
            // larger total shows an error box and returns false.
            if (WNVManager.Default.ProtocolManager.CalculateCommandSize(commandSettingCDC) > 1500)
            {
                MessageBox.Show(
               XMLResourceManager.Default.GetMLString("WNV_DATA_INVALID_ERROR_CONSTANT_CHAR_50"),
               XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_50"),
               MessageBoxButtons.OK,
               MessageBoxIcon.Error);

                isValid = false;
            }

            return isValid;

        }

        /// <summary>
        /// USRコマンドのコマンド長を
        /// </summary>
        /// <param name="a_CommandSettingCDC">通信データ設定情報</param>
        /// <returns>USRコマンドのコマンド長</returns>
        public Int16 CalculateCommandSize(CommandSettingCDC a_CommandSettingCDC)
        {
            //通信データ設定情報のコピー
            CommandSettingCDC commandSettingCDC = a_CommandSettingCDC;
            // The running total is Int16 and every item is cast to it, so in the default unchecked
            // context a total beyond 32767 wraps around.
            Int16 iCommandSize = 0;

            //通信データ設定情報数でループ
            for (int settingIndex = 0; settingIndex < commandSettingCDC.arrDataSettingCDC.Count(); settingIndex++)
            {
                //通信データ設定情報情報の取得
                DataSettingBaseCDC baseData = commandSettingCDC.arrDataSettingCDC[settingIndex];

                //インスタンスの作成
                DataSettingBaseCDC item = new DataSettingBaseCDC();

                // Each case rebuilds a typed copy of the item through its copy constructor and
                // reads the length from that copy; setting types not listed here add nothing to
                // the size.
                switch (baseData.DataSettingType)
                {
                    // 定数（文字）の場合
                    case eDataSettingType.E_DATA_SETTING_TYPE_CONST_CHAR:

                        // 型のキャスト
                        DataSettingConstCharCDC constCharCDC = new DataSettingConstCharCDC((DataSettingConstCharCDC)baseData);

                        // A character constant counts one per character, so "ABC" adds 3.
                        iCommandSize += (Int16)constCharCDC.Data.Length;
                        break;

                    // 定数（16進数）の場合
                    case eDataSettingType.E_DATA_SETTING_TYPE_CONST_HEX:

                        //ExDataを型キャスト
                        DataSettingConstHexCDC constHexCDC = new DataSettingConstHexCDC((DataSettingConstHexCDC)baseData);
                        string constHexString = constHexCDC.Data;

                        //文字数は２の倍数で考える
                        if (1 == constHexString.Length % 2)
                        {
                            constHexString = "0" + constHexString;
                        }

                        //サイズを加算
                        iCommandSize += (Int16)(constHexString.Length / 2);

                        break;
                    // 制御デバイス（XX）の場合
                    case eDataSettingType.E_DATA_SETTING_TYPE_VARIABLE_DEVICE:
                        // 型のキャスト
                        DataSettingVariableDeviceCDC varDevCDC = new DataSettingVariableDeviceCDC((DataSettingVariableDeviceCDC)baseData);

                        // A variable device adds its digit count times its repeat count, so 4
                        // digits repeated 3 times add 12.
                        iCommandSize += (Int16)(varDevCDC.Digits * varDevCDC.Repeat);

                        break;

                    // サブコマンド（文字）の場合
                    case eDataSettingType.E_DATA_SETTING_TYPE_SUB_CMD_CHAR:
                        // 型のキャスト
                        DataSettingSubCommandCharCDC subCmdCharCDC = new DataSettingSubCommandCharCDC((DataSettingSubCommandCharCDC)baseData);

                        // A sub-command with no entries adds nothing, and entries after the first
                        // never affect the size even when their lengths differ.
                        if (0 < subCmdCharCDC.SubCommandsArray.Count())
                        {
                            //親コマンドなのでサイズの計算に
                            //とりあえず[0]を足しておく。
                            iCommandSize += (Int16)subCmdCharCDC.SubCommandsArray[0].Data.Length;
                        };  

                        break;

                    // サブコマンド（16進数）の場合
                    case eDataSettingType.E_DATA_SETTING_TYPE_SUB_CMD_HEX:
                        // 型のキャスト
                        DataSettingSubCommandHexCDC subCmdhexCDC = new DataSettingSubCommandHexCDC((DataSettingSubCommandHexCDC)baseData);

                        if (0 < subCmdhexCDC.SubCommandsArray.Count())
                        {
                            //親コマンドなのでサイズの計算に
                            //とりあえず[0]を足しておく。
                            string subHexString = subCmdhexCDC.SubCommandsArray[0].Data;

                            // The same padding rule as for hex constants applies, so a first entry
                            // of "A" becomes "0A" and adds 1.
                            if (1 == subHexString.Length % 2)
                            {
                                subHexString = "0" + subHexString;
                            }

                            iCommandSize += (Int16)(subHexString.Length / 2);
                        }

                        break;

                    // 累積加算の場合
                    case eDataSettingType.E_DATA_SETTING_TYPE_BCC:
                        // 型のキャスト
                        DataSettingBCCCDC dataSettingBCCCDC = new DataSettingBCCCDC((DataSettingBCCCDC)baseData);

                        // The BCC item's Digits value is added as is, without an explicit cast.
                        iCommandSize += dataSettingBCCCDC.Digits;
                        break;

                    // スキップの場合
                    case eDataSettingType.E_DATA_SETTING_TYPE_SKIP:
                        // 型のキャスト
                        DataSettingSkipCDC dataSettingSkipCDC = new DataSettingSkipCDC((DataSettingSkipCDC)baseData);

                        // A skip item adds its SkipDigits count to the total.
                        iCommandSize += (Int16)dataSettingSkipCDC.SkipDigits; 
                        break;
                }
            }

            return iCommandSize;
        }

        /// <summary>
        /// 指定したビットが立っているかチェック
        /// </summary>
        /// <param name="a_iBitIndex">指定ビットインデックス</param>
        /// <param name="a_dwData">指定データ</param>
        /// <returns>チェック結果</returns>
        public bool GetBit(Int32 a_iBitIndex, UInt64 a_dwData)
        {
            bool bRetVal = false;

            // The value is shifted right by the index and masked to its lowest bit; for example,
            // index 3 on 0x08 gives 1 and returns true. For a UInt64 shift the count is masked to
            // its low 6 bits, so an index of 64 behaves like 0.
            if (((a_dwData >> a_iBitIndex) & 1UL) == 0)
            {
                bRetVal = false;
            }
            else
            {
                bRetVal = true;
            }

            return bRetVal;
        }

        /// <summary>
        /// データの指定ビットを立てます。
        /// </summary>
        /// <param name="a_iBitIndex">指定ビットインデックス</param>
        /// <param name="a_dwData">指定データ</param>
        public void SetBit(Int32 a_iBitIndex, UInt64 a_dwData)
        {
            a_dwData |= (UInt64)(1 << a_iBitIndex);

            a_dwData = (UInt64)(1 << a_iBitIndex);
        }

        /// <summary>
        /// プロトコルを保存します
        /// （新任意プロトコル形式対応）
        /// </summary>
        /// <param name="protocolCDC">CDC instance</param>
        public bool GetSaveProtocolName(ref ProtocolCDC protocolCDC)
        {
            bool canWrite = true;

            // The Actor reset and the path assigned below change the caller's object through the
            // ref parameter.
            protocolCDC.Actor = eActor.E_ACTOR_NONE;

            // The directory part is taken before the empty check, and when the path is null or
            // empty nothing is created or set and the method still returns true.
            string protocolPath = WNVManager.Default.MakeDefaultProtocolFilePath(protocolCDC.ProtocolName);
            string dirPath = Path.GetDirectoryName(protocolPath);

            if (!String.IsNullOrEmpty(protocolPath))
            {
                // The directory is created here so it exists before the path is stored on the CDC.
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }

                // The path is stored even if the user later cancels the overwrite prompt, so after
                // a false return the CDC still holds it.
                protocolCDC.ProtocolFilePath = protocolPath;

                // 指定されたファイル名のファイルが既に存在する場合への対応
                if (File.Exists(protocolCDC.ProtocolFilePath) == true)
                {
                    // The warning joins two resource strings around the protocol name, with a
                    // third on a new line; only Cancel returns false, while OK keeps true and so
                    // permits writing over the existing file.
                    if (MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PROTOCOL_FILENAME_ALREADY_EXIST1_50") + protocolCDC.ProtocolName + XMLResourceManager.Default.GetMLString("WNV_PROTOCOL_FILENAME_ALREADY_EXIST2_50") + Environment.NewLine + XMLResourceManager.Default.GetMLString("WNV_PROTOCOL_FILENAME_ALREADY_EXIST3_50"),
                            XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_50"),
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Warning) == DialogResult.Cancel)
                    {
                        canWrite = false;
                    }
                }
            }
            return canWrite;
        }
    }
}
