/*
 * Sends device commands over an Ethernet link by overriding the DeviceAPI command methods. Every
 * override except DAPI_AL first writes the inherited retry count, two monitoring timeouts and a
 * wait time, and only then calls the base method of the same name. Many timeouts add the device
 * CDC's m_dwEthernetPlusTime allowance on top of a fixed figure. Some overrides pause the calling
 * thread after the base call returns, whatever its result. DAPI_AL builds its own frame in
 * m_WriteBuffer and runs the transaction itself.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using WindOINV3.CDC;

namespace WindOINV3.DeviceCommunication
{
    /// <summary>
    /// The inherited fields written here keep their values after each call, so a command that
    /// doesn't set one gets whatever the previous command left; m_uiBlockTransferSize, for
    /// instance, is set to 1024 only by DAPI_GH, DAPI_GO, DAPI_GP and DAPI_EH and otherwise keeps
    /// its last value.
    /// </summary>
    class EthernetDeviceAPI : DeviceAPI
    {
        #region "Constructor"

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EthernetDeviceAPI()
        {

        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// コマンドAB発行
        /// </summary>
        /// <param name="iRetryCount">リトライ回数</param>
        /// <returns>true:コマンドAB発行成功、false:コマンドAB発行失敗</returns>
        public override bool DAPI_AB(int iRetryCount)
        {
            // The caller's count is cast to uint, so in the default unchecked context a negative
            // argument becomes a very large value rather than zero.
            m_iRetryCount = (uint)iRetryCount;
            // The timeout is the fixed 4000 plus the device's Ethernet allowance; with an
            // allowance of 500 it becomes 4500, and with an allowance of 0 it stays at 4000.
            m_ulMonTimeTxtion1 = (ulong)(4000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            // The base method still receives the original int argument, not the cast field value.
            return base.DAPI_AB(iRetryCount);
        }

        /// <summary>
        /// コマンドAC発行
        /// </summary>
        /// <returns>true:コマンドAC発行成功、false:コマンドAC発行失敗</returns>
        public override bool DAPI_AC(bool bUserDefinedBaudRate)
        {
            m_iRetryCount = 3;
            // AC uses a fixed timeout with no Ethernet allowance added, so it does not grow on
            // slower links.
            m_ulMonTimeTxtion1 = 2000;
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            // The result is captured before the pause so that the one-second sleep never changes
            // what is returned.
            bool bResult = base.DAPI_AC(bUserDefinedBaudRate);
            // The thread sleeps for 1000 ms after AC whether the command succeeded or failed.
            System.Threading.Thread.Sleep(1000);


            return bResult;
        }

        /// <summary>
        /// コマンドGH発行
        /// </summary>
        /// <param name="a_byDataType">１：画面データ、２：コミュニケーションエディタデータ</param>
        /// <returns>true:コマンドGH発行成功、false:コマンドGH発行失敗</returns>
        public override bool DAPI_GH(byte a_byDataType)
        {
            // A retry count of 0 is used for this bulk transfer, unlike the short commands that
            // use 3.
            m_iRetryCount = 0;
            m_ulMonTimeTxtion1 = (ulong)(30000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            // Only the first timeout carries the Ethernet allowance; the second stays at a fixed
            // 30000.
            m_ulMonTimeTxtion2 = 30000;
            m_ulWaitTime = 0;
            // The block size is set here because it persists in the shared field and would
            // otherwise keep the value from an earlier command.
            m_uiBlockTransferSize = 1024;

            return base.DAPI_GH(a_byDataType);
        }


        /// <summary>
        /// コマンドGK発行
        /// </summary>
        /// <param name="sourceFolderPath">印字データ ファイルリスト</param>
        /// <returns>true:コマンドGK発行成功、false:コマンドGK発行失敗</returns>
        public override bool DAPI_GK(String sourceFolderPath)
        {
            m_iRetryCount = 3;
            // Both timeouts are a fixed 60000 with no Ethernet allowance, and three retries are
            // allowed.
            m_ulMonTimeTxtion1 = 60000;
            m_ulMonTimeTxtion2 = 60000;
            m_ulWaitTime = 0;

            return base.DAPI_GK(sourceFolderPath);
        }

        /// <summary>
        /// コマンドGL発行
        /// </summary>
        /// <param name="sourceFolderPath">印字データ ファイルリスト</param>
        /// <param name="fileListID">作成する画面ファイルリスト番号</param>
        /// <returns>true:コマンドGL発行成功、false:コマンドGL発行失敗</returns>
        public override bool DAPI_GL(String sourceFolderPath, String fileListID)
        {
            m_iRetryCount = 3;
            // GL uses the same settings as GM: three retries and a fixed 30000 for both timeouts.
            m_ulMonTimeTxtion1 = 30000;
            m_ulMonTimeTxtion2 = 30000;
            m_ulWaitTime = 0;

            return base.DAPI_GL(sourceFolderPath, fileListID);
        }


        /// <summary>
        /// Issues command GM with the given file information, using three retries and a fixed 30000
        /// for both timeouts before calling the base method.
        /// </summary>
        public override bool DAPI_GM(DownloadUploadFileInformationCDC fileInformationCDC)
        {
            m_iRetryCount = 3;
            m_ulMonTimeTxtion1 = 30000;
            m_ulMonTimeTxtion2 = 30000;
            m_ulWaitTime = 0;

            return base.DAPI_GM(fileInformationCDC);
        }

        /// <summary>
        /// コマンドAO発行
        /// </summary>
        /// <param name="userPasswordCDC">ユーザ、パスワードCDC</param>
        /// <returns>true:コマンドAO発行成功、false:コマンドAO発行失敗</returns>
        public override bool DAPI_AO(UserPasswordCDC userPasswordCDC)
        {
            m_iRetryCount = 3;
            // AO sets both timeouts to 2000, while most short commands leave the second timeout at
            // 0.
            m_ulMonTimeTxtion1 = 2000;
            m_ulMonTimeTxtion2 = 2000;
            m_ulWaitTime = 0;

            return base.DAPI_AO(userPasswordCDC);
        }

        /// <summary>
        /// コマンドGO発行
        /// </summary>
        /// <param name="downloadFileInformation">作成するファイルリスト情報</param>
        /// <returns>true:コマンドGO発行成功、false:コマンドGO発行失敗</returns>
        public override bool DAPI_GO(DownloadUploadFileInformationCDC downloadFileInformation)
        {
            // GO uses the same retry count, second timeout and block size as GH, but its first
            // timeout has no Ethernet allowance.
            m_iRetryCount = 0;
            m_ulMonTimeTxtion1 = 30000;
            m_ulMonTimeTxtion2 = 30000;
            m_ulWaitTime = 0;
            m_uiBlockTransferSize = 1024;

            return base.DAPI_GO(downloadFileInformation);
        }

        
        /// <summary>
        /// コマンドGB発行
        /// </summary>
        /// <param name="fileInformationCD">ファイル情報</param>
        /// <returns>true:コマンドGB発行成功、false:コマンドGB発行失敗</returns>
        public override bool DAPI_GB(DownloadUploadFileInformationCDC fileInformationCD)
        {
            // GB uses the same retry count and timeouts as GK.
            m_iRetryCount = 3;
            m_ulMonTimeTxtion1 = 60000;
            m_ulMonTimeTxtion2 = 60000;
            m_ulWaitTime = 0;

            return base.DAPI_GB(fileInformationCD);
        }

        /// <summary>
        /// コマンドGP発行
        /// </summary>
        /// <param name="uploadFileInformationCDC">アップロード情報</param>
        /// <returns>true:コマンドGP発行成功、false:コマンドGP発行失敗</returns>
        public override bool DAPI_GP(DownloadUploadFileInformationCDC uploadFileInformationCDC)
        {
            m_iRetryCount = 0;
            // GP uses the same settings as GH, including the allowance on the first timeout only
            // and the 1024 block size.
            m_ulMonTimeTxtion1 = (ulong)(30000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulMonTimeTxtion2 = 30000;
            m_ulWaitTime = 0;
            m_uiBlockTransferSize = 1024;

            return base.DAPI_GP(uploadFileInformationCDC);
        }

        /// <summary>
        /// コマンドAD発行
        /// </summary>
        /// <returns>true:コマンドAD発行成功、false:コマンドAD発行失敗</returns>
        public override bool DAPI_AD()
        {
            m_iRetryCount = 3;
            // This is the common short-command pattern: three retries and 2000 plus the allowance;
            // with an allowance of 250 the first timeout is 2250.
            m_ulMonTimeTxtion1 = (ulong)(2000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            return base.DAPI_AD();
        }
 

        /// <summary>
        /// コマンドAA発行
        /// </summary>
        /// <returns>true:コマンドAA発行成功、false:コマンドAA発行失敗</returns>
        public override bool DAPI_AA()
        {
            m_iRetryCount = 0;
            // AA allows no retries and waits 10000 plus the allowance.
            m_ulMonTimeTxtion1 = (ulong)(10000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            bool result = base.DAPI_AA();
            // After AA the thread pauses 1000 ms regardless of the outcome.
            System.Threading.Thread.Sleep(1000);


            return result;
        }


        /// <summary>
        /// コマンドAG発行
        /// </summary>
        /// <returns>true:コマンドAG発行成功、false:コマンドAG発行失敗</returns>
        public override bool DAPI_AG()
        {
            m_iRetryCount = 0;
            m_ulMonTimeTxtion1 = (ulong)(10000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            bool result = base.DAPI_AG();
            // The pause after AG is not fixed; its length comes from the Sleep_AG value of the
            // current OI type.
            System.Threading.Thread.Sleep(Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.Sleep_AG);
            return result;
        }

        /// <summary>
        /// コマンドAV発行
        /// </summary>
        /// <returns>true:コマンドAV発行成功、false:コマンドAV発行失敗</returns>
        public override bool DAPI_AV()
        {
            m_iRetryCount = 3;
            // AV uses the same short-command settings as AD.
            m_ulMonTimeTxtion1 = (ulong)(2000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            return base.DAPI_AV();
        }

        /// <summary>
        /// コマンドGA発行
        /// </summary>
        /// <param name="a_byDataType">１：印字データ、２：通信エディタデータ、３：印字データ（マクロ参照）</param>
        /// <returns>true:コマンドGA発行成功、false:コマンドGA発行失敗</returns>
        public override bool DAPI_GA(byte a_byDataType)
        {
            m_iRetryCount = 0;
            // GA waits 60000 plus the allowance on the first timeout and leaves the second at 0.
            m_ulMonTimeTxtion1 = (ulong)(60000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            return base.DAPI_GA(a_byDataType);
        }

        /// <summary>
        /// コマンドAH発行
        /// </summary>
        /// <returns>true:コマンドAH発行成功、false:コマンドAH発行失敗</returns>
        public override bool DAPI_AH()
        {
            m_iRetryCount = 3;
            // AH uses the short-command settings and then pauses like AC.
            m_ulMonTimeTxtion1 = (ulong)(2000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            bool bResult = base.DAPI_AH();
            // After AH the thread waits 1000 ms whether or not the command succeeded.
            System.Threading.Thread.Sleep(1000);


            return bResult;
        }

        /// <summary>
        /// コマンドAI発行
        /// </summary>
        /// <returns>true:コマンドAI発行成功、false:コマンドAI発行失敗</returns>
        public override bool DAPI_AI()
        {
            m_iRetryCount = 3;
            // AI uses the same short-command settings as AD.
            m_ulMonTimeTxtion1 = (ulong)(2000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            return base.DAPI_AI();
        }

        /// <summary>
        /// コマンドBA発行
        /// </summary>
        /// <returns>true:コマンドBA発行成功、false:コマンドBA発行失敗</returns>
        public override bool DAPI_BA()
        {
            m_iRetryCount = 0;

            // The base timeout is 180000 when the current OI type is a Linux series and 360000
            // otherwise; a null current OI type also takes the 360000 branch.
            int monTime = Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType != null && Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() ? 180000 : 360000;
            // The allowance is added after the choice: on a Linux series with an allowance of 500
            // the timeout is 180500, otherwise 360500.
            m_ulMonTimeTxtion1 = (ulong)(monTime + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            return base.DAPI_BA();
        }

        /// <summary>
        /// コマンドEF発行
        /// </summary>
        /// <returns>true:コマンドEF発行成功、false:コマンドEF発行失敗</returns>
        public override bool DAPI_EF()
        {
            m_iRetryCount = 3;
            // EF uses the short-command settings.
            m_ulMonTimeTxtion1 = (ulong)(2000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            bool bResult = base.DAPI_EF();
            // The pause after EF is only 100 ms, shorter than the 1000 ms used after AC, AA, AH
            // and FF.
            System.Threading.Thread.Sleep(100);

            return bResult;
        }

        /// <summary>
        /// コマンドEG発行
        /// </summary>
        /// <returns>true:コマンドEG発行成功、false:コマンドEG発行失敗</returns>
        public override bool DAPI_EG()
        {
            m_iRetryCount = 0;
            // Both timeouts for EG are 180000 plus the allowance, so they grow together.
            m_ulMonTimeTxtion1 = (ulong)(180000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulMonTimeTxtion2 = (ulong)(180000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulWaitTime = 0;

            return base.DAPI_EG();
        }

        /// <summary>
        /// コマンドEH発行
        /// </summary>
        /// <param name="bExecuteOnce">規定回数まで送信するか、一回のみ送信するか</param>
        /// <returns>true:コマンドEH発行成功、false:コマンドEH発行失敗</returns>
        public override bool DAPI_EH(bool bExecuteOnce)
        {
            m_iRetryCount = 0;
            // The first timeout is the Ethernet allowance alone, with no fixed part, so with an
            // allowance of 0 it is 0.
            m_ulMonTimeTxtion1 = (ulong)m_pDeviceCDC.m_dwEthernetPlusTime;
            // The second timeout is 30000 plus the allowance; with an allowance of 500 it is
            // 30500.
            m_ulMonTimeTxtion2 = (ulong)(30000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulWaitTime = 0;
            m_uiBlockTransferSize = 1024;

            // bExecuteOnce is forwarded unchanged to the base method.
            return base.DAPI_EH(bExecuteOnce);
        }

        /// <summary>
        /// コマンドFC発行
        /// </summary>
        /// <returns>true:コマンドFC発行成功、false:コマンドFC発行失敗</returns>
        public override bool DAPI_FC()
        {
            m_iRetryCount = 0;
            m_ulMonTimeTxtion1 = (ulong)(10000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            // For FC the relation is reversed: the first timeout is 10000 plus the allowance, and
            // the second is the allowance alone.
            m_ulMonTimeTxtion2 = (ulong)m_pDeviceCDC.m_dwEthernetPlusTime;
            m_ulWaitTime = 0;

            return base.DAPI_FC();
        }

        /// <summary>
        /// コマンドFD発行
        /// </summary>
        /// <returns>true:コマンドFD発行成功、false:コマンドFD発行失敗</returns>
        public override bool DAPI_FD()
        {
            m_iRetryCount = 0;
            // FD uses the same Linux-series choice as BA, with a null current OI type also giving
            // 360000.
            int monTime = Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType != null && Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries() ? 180000 : 360000;
            m_ulMonTimeTxtion1 = (ulong)(monTime + m_pDeviceCDC.m_dwEthernetPlusTime);
            // The second timeout gets the same value as the first.
            m_ulMonTimeTxtion2 = (ulong)(monTime + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulWaitTime = 0;

            return base.DAPI_FD();
        }

        /// <summary>
        /// コマンドFE発行
        /// </summary>
        /// <returns>true:コマンドFE発行成功、false:コマンドFE発行失敗</returns>
        public override bool DAPI_FE()
        {
            m_iRetryCount = 0;
            m_ulMonTimeTxtion1 = (ulong)(30000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            return base.DAPI_FE();
        }

        /// <summary>
        /// コマンドFF発行
        /// </summary>
        /// <returns>true:コマンドFF発行成功、false:コマンドFF発行失敗</returns>
        public override bool DAPI_FF()
        {
            m_iRetryCount = 3;
            // FF uses the short-command settings.
            m_ulMonTimeTxtion1 = (ulong)(2000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            bool bResult = base.DAPI_FF();
            // After FF the thread pauses 1000 ms whatever the result.
            System.Threading.Thread.Sleep(1000);


            return bResult;
        }

        /// <summary>
        /// コマンドFG発行
        /// </summary>
        /// <returns>true:コマンドFG発行成功、false:コマンドFG発行失敗</returns>
        public override bool DAPI_FG()
        {
            m_iRetryCount = 3;
            // FG uses the short-command settings and does not pause afterwards.
            m_ulMonTimeTxtion1 = (ulong)(2000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;


            return base.DAPI_FG();
        }

        /// <summary>
        /// コマンドGE発行
        /// </summary>
        /// <returns>true:コマンドGE発行成功、false:コマンドGE発行失敗</returns>
        public override bool DAPI_GE()
        {
            m_iRetryCount = 0;
            // GE waits 30000 plus the allowance on the first timeout only.
            m_ulMonTimeTxtion1 = (ulong)(30000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            return base.DAPI_GE();
        }

        /// <summary>
        /// コマンドGG発行
        /// </summary>
        /// <param name="a_sFileName">ファイル名</param>
        /// <param name="a_byFolder">フォルダ名</param>
        /// <returns>true:コマンドGG発行成功、false:コマンドGG発行失敗</returns>
        public override bool DAPI_GG(String a_sFileName, byte a_byFolder)
        {
            m_iRetryCount = 0;
            m_ulMonTimeTxtion1 = (ulong)(180000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            // The second timeout for GG is a fixed 180000 without the allowance, so it can be
            // shorter than the first.
            m_ulMonTimeTxtion2 = 180000;
            m_ulWaitTime = 0;

            return base.DAPI_GG(a_sFileName, a_byFolder);
        }

        /// <summary>
        /// コマンドAL発行
        /// </summary>
        /// <returns>true:コマンドAL発行成功、false:コマンドAL発行失敗</returns>
        public override bool DAPI_AL(bool isNoWait = false)
        {
            // AL is built here byte by byte instead of being passed to the base, and it does not
            // write the retry or timeout fields. The frame starts with the ASCII ENQ control byte
            // (5).
            m_WriteBuffer.Add((byte)5);

            // The device number byte is sent as its decimal text. That text must be exactly one
            // character, because Convert.ToChar(string) throws FormatException for longer strings,
            // so only values 0 to 9 pass.
            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoH.ToString())));

            m_WriteBuffer.Add(Convert.ToByte(Convert.ToChar(m_pDeviceCDC.m_byDeviceNoL.ToString())));

            // Bytes 70 and 70 are the ASCII characters 'F' and 'F', sent before the two-letter
            // command name.
            m_WriteBuffer.Add((byte)70);
            m_WriteBuffer.Add((byte)70);
            m_WriteBuffer.Add(Convert.ToByte('A'));
            m_WriteBuffer.Add(Convert.ToByte('L'));

            // Each setting record has an ID written as three uppercase hex digits; ID 3 becomes
            // "003".
            string sTemp = String.Format("{0:X3}", 3);

            // The IP address is written as eight uppercase hex digits, so it is zero-padded on the
            // left.
            string sTemp3 = String.Format("{0:X8}", m_pDeviceCDC.SetIPAddress);


            // Each record is laid out as '#', the three-digit ID, then the eight-digit value. The
            // records follow in the order 3, 4, 5, 6.
            m_WriteBuffer.Add(Convert.ToByte('#'));

            m_WriteBuffer.Add(Convert.ToByte(sTemp[0]));
            m_WriteBuffer.Add(Convert.ToByte(sTemp[1]));
            m_WriteBuffer.Add(Convert.ToByte(sTemp[2]));


            // Exactly eight characters are copied; any hex text longer than eight digits would be
            // cut off on the right.
            for (int i = 0; i < 8; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(sTemp3[i]));
            }

            // ID 4 carries the subnet mask and uses the same record layout.
            sTemp = String.Format("{0:X3}", 4);


            m_WriteBuffer.Add(Convert.ToByte('#'));

            m_WriteBuffer.Add(Convert.ToByte(sTemp[0]));
            m_WriteBuffer.Add(Convert.ToByte(sTemp[1]));
            m_WriteBuffer.Add(Convert.ToByte(sTemp[2]));

            sTemp3 = String.Format("{0:X8}", m_pDeviceCDC.SubnetMask);

            for (int i = 0; i < 8; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(sTemp3[i]));
            }

            // ID 5 carries the default gateway and uses the same record layout.
            sTemp = String.Format("{0:X3}", 5);


            m_WriteBuffer.Add(Convert.ToByte('#'));

            m_WriteBuffer.Add(Convert.ToByte(sTemp[0]));
            m_WriteBuffer.Add(Convert.ToByte(sTemp[1]));
            m_WriteBuffer.Add(Convert.ToByte(sTemp[2]));

            sTemp3 = String.Format("{0:X8}", m_pDeviceCDC.DefaultGateway);

            for (int i = 0; i < 8; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(sTemp3[i]));
            }

            // OI UDP port Number

            sTemp = String.Format("{0:X3}", 6);
            m_WriteBuffer.Add(Convert.ToByte('#'));
            m_WriteBuffer.Add(Convert.ToByte(sTemp[0]));
            m_WriteBuffer.Add(Convert.ToByte(sTemp[1]));
            m_WriteBuffer.Add(Convert.ToByte(sTemp[2]));

            // The port is formatted as eight hex digits, like the other values, before its digits
            // are reordered.
            sTemp3 = String.Format("{0:X8}", m_pDeviceCDC.PortNumber);
            // The low two bytes are swapped and moved to the front. For example, port 5000 is
            // "00001388", which becomes "88" + "13" + "0000" = "88130000". The result is always
            // eight characters.
            sTemp3 = sTemp3.Substring(6, 2) + sTemp3.Substring(4, 2) + sTemp3.Substring(0, 4);

            for (int i = 0; i < sTemp3.Length; i++)
            {
                m_WriteBuffer.Add(Convert.ToByte(sTemp3[i]));
            }

            byte byCheckSum = 0;
            // The checksum is computed over everything appended so far, so it must come after all
            // records and before the trailer.
            byCheckSum = CalculateDTECheckSum(m_WriteBuffer, true);

            // The checksum byte is sent as two uppercase hex digits, for example 0x0A becomes
            // "0A". The frame then ends with a carriage return (13).
            string sPLCFileCheckSum = String.Format("{0:X2}", byCheckSum);
            m_WriteBuffer.Add(Convert.ToByte(sPLCFileCheckSum[0]));
            m_WriteBuffer.Add(Convert.ToByte(sPLCFileCheckSum[1]));

            m_WriteBuffer.Add((byte)13);

            // The packet is encoded for the protocol layer only on a WCF named-pipe connection; on
            // other protocol types the frame is sent exactly as built.
            if (m_eProtocolType == eProtocolType.WCF_NAMEDPIPE)
            {
                pProtocolLayers.EncodePacket(m_WriteBuffer, true); // プロトコル設定
            }

            // The transaction is given its arguments directly, including 2000 plus the allowance,
            // rather than reading them from the shared fields this class sets elsewhere.
            bool bResult = TransactDTETypeACKEIPkt(3, (ulong)(2000 + m_pDeviceCDC.m_dwEthernetPlusTime), 0, true);

            // 通信不可のパケットがたまらないように3秒スリープ
            if (!isNoWait)
            {
                System.Threading.Thread.Sleep(3000);
            }

           
            return bResult;
        }


        /// <summary>
        /// コマンドCG発行
        /// </summary>
        /// <param name="registrationNo">登録No</param>
        /// <param name="deviceValueList">デバイス値リスト</param>
        /// <returns>true:コマンドCG発行成功、false:コマンドCG発行失敗</returns>
        public override bool DAPI_CG(uint registrationNo, Dictionary<MonitorDeviceStruct, MonitorValue> deviceValueList)
        {
            m_iRetryCount = 3;
            // CG, CH, CI, DM, DQ, AE, DL and DR all use three retries and a fixed 2000 with no
            // allowance, so they behave the same on fast and slow links.
            m_ulMonTimeTxtion1 = 2000;
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            return base.DAPI_CG(registrationNo, deviceValueList);
        }

        /// <summary>
        /// コマンドCH発行
        /// </summary>
        /// <param name="registrationNo">登録No</param>
        /// <param name="deviceValueList">デバイス値リスト</param>
        /// <returns>true:コマンドCH発行成功、false:コマンドCH発行失敗</returns>
        public override bool DAPI_CH(uint registrationNo, Dictionary<MonitorDeviceStruct, MonitorValue> deviceValueList)
        {
            m_iRetryCount = 3;
            m_ulMonTimeTxtion1 = 2000;
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            return base.DAPI_CH(registrationNo, deviceValueList);
        }

        /// <summary>
        /// コマンドCI発行
        /// </summary>
        /// <param name="deviceValueList">デバイス値リスト</param>
        /// <returns>true:コマンドCI発行成功、false:コマンドCI発行失敗</returns>
        public override bool DAPI_CI(Dictionary<MonitorDeviceStruct, MonitorValue> deviceValueList)
        {
            m_iRetryCount = 3;
            m_ulMonTimeTxtion1 = 2000;
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            return base.DAPI_CI(deviceValueList);
        }

        /// <summary>
        /// コマンドDM発行
        /// </summary>
        /// <param name="monitorScreenCDC">表示デバイスCDC</param>
        /// <returns>true:コマンドDM発行成功、false:コマンドDM発行失敗</returns>
        public override bool DAPI_DM(MonitorScreenCDC monitorScreenCDC)
        {

            m_iRetryCount = 3;
            m_ulMonTimeTxtion1 = 2000;
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            return base.DAPI_DM(monitorScreenCDC);
        }
        
        /// <summary>
        /// コマンドDQ発行
        /// </summary>
        /// <param name="monitorScreenCDC">表示デバイスCDC</param>
        /// <returns>true:コマンドDQ発行成功、false:コマンドDQ発行失敗</returns>
        public override bool DAPI_DQ(MonitorScreenCDC monitorScreenCDC)
        {
            m_iRetryCount = 3;
            m_ulMonTimeTxtion1 = 2000;
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            return base.DAPI_DQ(monitorScreenCDC);
        }

        /// <summary>
        ///  コマンドAE発行
        /// </summary>
        /// <returns>true:コマンドAE発行成功、false:コマンドAE発行失敗</returns>
        public override bool DAPI_AE()
        {
            m_iRetryCount = 3;
            m_ulMonTimeTxtion1 = 2000;
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            return base.DAPI_AE();
        }

        /// <summary>
        /// コマンドDL発行
        /// </summary>
        /// <param name="activeScreenNo">アクティブ画面番号</param>
        /// <returns>true:コマンドDL発行成功、false:コマンドDL発行失敗</returns>
        public override bool DAPI_DL(Int32 activeScreenNo)
        {
            m_iRetryCount = 3;
            m_ulMonTimeTxtion1 = 2000;
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            return base.DAPI_DL(activeScreenNo);
        }


        /// <summary>
        /// コマンドDR発行
        /// </summary>
        /// <param name="connectionInfo">接続点</param>
        /// <returns>true:コマンドDR発行成功、false:コマンドDR発行失敗</returns>
        public override bool DAPI_DR(List<byte> connectionInfo)
        {
            m_iRetryCount = 3;
            m_ulMonTimeTxtion1 = 2000;
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            return base.DAPI_DR(connectionInfo);
        }

        /// <summary>
        /// コマンドFH発行
        /// </summary>
        /// <param name="expansionModuleInfoList">拡張ユニット情報</param>
        /// <returns>true:コマンドFH発行成功、false:コマンドFH発行失敗</returns>
        public override bool DAPI_FH(ref List<ExpansionModuleDataCDC> expansionModuleInfoList)
        {
            // FH keeps the fixed 2000 timeout of the monitoring commands but allows no retries.
            m_iRetryCount = 0;
            m_ulMonTimeTxtion1 = 2000;
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            return base.DAPI_FH(ref expansionModuleInfoList);
        }

        /// <summary>
        /// コマンドFI発行
        /// </summary>
        /// <param name="moduleCDC">拡張ユニット情報</param>
        /// <param name="moduleSoftwareInfo">拡張ユニットのソフトウェア情報</param>
        /// <returns>true:コマンドFI発行成功、false:コマンドFI発行失敗</returns>
        public override bool DAPI_FI(ExpansionModuleDataCDC moduleCDC, ExpansionModuleSoftwareDataCDC moduleSoftwareInfo)
        {
            m_iRetryCount = 0;
            // FI uses 180000 plus the allowance for both timeouts, as EG does.
            m_ulMonTimeTxtion1 = (ulong)(180000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulMonTimeTxtion2 = (ulong)(180000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulWaitTime = 0;

            return base.DAPI_FI(moduleCDC, moduleSoftwareInfo);
        }

        /// <summary>
        /// コマンドLA発行
        /// </summary>
        /// <returns>true:コマンドLA発行成功、false:コマンドLA発行失敗</returns>
        public override bool DAPI_LA()
        {
            m_iRetryCount = 3;
            // LA uses the short-command settings with the Ethernet allowance.
            m_ulMonTimeTxtion1 = (ulong)(2000 + m_pDeviceCDC.m_dwEthernetPlusTime);
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            return base.DAPI_LA();
        }


        public override bool DAPI_LB(String user, String password, bool isCreateZNV)
        {
            m_iRetryCount = 3;
            // The uint literal widens to the ulong field without loss. None of the L-series
            // overrides except LA add the Ethernet allowance.
            m_ulMonTimeTxtion1 = (uint)40000;
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            return base.DAPI_LB(user, password, isCreateZNV);
        }


        public override bool DAPI_LC(LinuxDownloadMode mode)
        {
            m_iRetryCount = 0;
            // An all-clear download always gets 1800000. Otherwise the current OI type is checked
            // and gives 180000 when its control function is enabled, or 60000 if not. The OI type
            // is looked at only when the mode is not all-clear.
            int monTime =
                mode == LinuxDownloadMode.ALL_CLEAR_DOWNLOAD ? 1800000 :
                Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled() ? 180000 : 60000;
            m_ulMonTimeTxtion1 = (ulong)monTime;
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            return base.DAPI_LC(mode);
        }

        public override bool DAPI_LD()
        {
            m_iRetryCount = 0;
            // LD uses a fixed 20000 and allows no retries.
            m_ulMonTimeTxtion1 = (uint)20000;
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            return base.DAPI_LD();
        }

        public override bool DAPI_LE()
        {
            m_iRetryCount = 0;
            // LE gets the same 1800000 as an all-clear download in LC.
            m_ulMonTimeTxtion1 = (uint)1800000;
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            return base.DAPI_LE();
        }


        public override bool DAPI_LF()
        {
            m_iRetryCount = 0;
            // LF and LG both use a fixed 5000 and allow no retries.
            m_ulMonTimeTxtion1 = (uint)5000;
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            return base.DAPI_LF();
        }

        public override bool DAPI_LG(bool isAutoRunPLC)
        {
            m_iRetryCount = 0;
            int monTime = 5000;
            m_ulMonTimeTxtion1 = (ulong)monTime;
            m_ulMonTimeTxtion2 = 0;
            m_ulWaitTime = 0;

            // isAutoRunPLC is forwarded unchanged; the timeout does not depend on it.
            return base.DAPI_LG(isAutoRunPLC);
        }

        #endregion
    }
}
