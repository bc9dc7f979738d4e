/*
 * Runs a loopback TCP server for the web page editor. A configured port comes from the preferences
 * INI, and the server scans for a free port when that one is taken. A background thread polls the
 * listener and hands each accepted connection to a ClientTcpIpManager that runs on its own
 * background thread. FinalizeWebPageEditor tears this down in order: editor and file watcher, then
 * polling thread, then listener, then client. The shared state is isTcpServerThreadRunning,
 * tcpListener and clientTcpIp. The same partial class also compares HMI expansion modules against
 * project settings, and it imports and removes password input screens, merges IP address browser
 * entries and chooses a default network adapter.
 */
namespace WindOINV3
{

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using System.Windows.Forms;
    using WINDLDR;
    using WindLDR.CommonInterfaces;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.ResourceManagement;
    using WindOINV3.CDC;
    using WindOINV3.Common;
    using WindOINV3.Common.Collections;
    using WindOINV3.DeviceCommunication;
    using WindOINV3.DialogEventHandlers;
    using WindOINV3.ProjectDB;
    using WindOINV3.Serialization;
    using WindOINV4.WCFNetNamedPipeService;
    using WindOINV4.WebPageEditor;
    using GartaVan.AutoMapperHelpCommon;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

    /// <summary>
    /// NV4パブリック用プロセス一元管理クラス
    /// </summary>
    public partial class WNVManager
    {
        /// <summary>
        /// windLDRStartTime set time
        /// </summary>
        private static DateTime windLDRStartTime = DateTime.MinValue;

        /// <summary>
        /// 最大地址的LK装置
        /// </summary>
        private static UInt32 maxLKDeviceAddress = 0;

        /// <summary>
        /// Static default name for the layout XML file.
        /// </summary>
        private static String layoutFileName = "LayoutWNV4.xml";

        /// <summary>
        /// Static list shared by every WNVManager instance; it starts empty and nothing in this
        /// code fills it.
        /// </summary>
        private static List<string> settingsListForLKANDLKR = new List<string>();

        /// <summary>
        /// Max Address value for LKR type
        /// </summary>
        private static UInt32 maxLKRDeviceAddress = 0;

        /// <summary>
        /// parameter information structure
        /// </summary>
        public struct ParameterInfo
        {
            public Boolean Ispresent;
            public String Title;
            public int Radix;
            public int Default;
            public String StationNo;
            public Int32 Min;
            public Int32 Max;

            public ParameterInfo(Boolean ispresent, string title, int radix, int mDefault, string stationNoParam)
            {
                // The constructor arguments set the matching fields; the range starts at 0..0.
                this.Ispresent = ispresent;
                this.Title = title;
                this.Radix = radix;
                this.Default = mDefault;
                this.StationNo = stationNoParam;
                this.Min = 0;
                this.Max = 0;
            }
        }

        /// <summary>
        /// 删除列表视图
        /// </summary>
        /// <param name="item"></param>
        /// <param name="subItem"></param>
        /// <param name="updateLastItem"></param>
        public delegate void ListViewControl(String item, string subItem, bool updateLastItem);

        /// <summary>
        /// 文件进度控制
        /// </summary>
        /// <param name="percent"></param>
        /// <param name="text"></param>
        /// <param name="visible"></param>
        /// <param name="range"></param>
        public delegate void FileProgressControl(int percent, string text, bool visible, int range);

        /// <summary>
        /// 进度控制
        /// </summary>
        /// <param name="percent"></param>
        public delegate void ProgressControl(int percent);

        /// <summary>
        /// 没有版本上升数据结构体
        /// </summary>
        public struct NoVersionUpInfo
        {
            public int OldVersionAa;
            public int OldVersionBb;
            public int NewVersionAa;
            public int NewVersionBb;
        }

        /// <summary>
        /// 保存项目调用返回代理
        /// </summary>
        delegate void SaveProjectInvokeCallback();

        /// <summary>
        /// 设置信息框指定类型
        /// </summary>
        delegate DialogResult SetMessageBox(Form ParentWindow, string Message, string Title,
            MessageBoxButtons Buttons, MessageBoxIcon Icon, MessageBoxDefaultButton DefaultButton);

        /// <summary>
        /// syncObj To TCPServerThread
        /// </summary>
        private static object syncObjTCPServerThread = new object();

        #region Public methods

        /// <summary>
        /// オープンページ
        /// </summary>
        /// <param name="pageName"></param>
        public void OpenPage(String pageName)
        {
            // Format string whose first placeholder receives the bare file name of pageName in the
            // prompt below.
            String query = XMLResourceManager.Default.GetMLString("WNV_WEB_PAGE_EDITOR_QUESTION_MESSAGE_CREATE_NEW_PAGE_50");

            // A missing page is created only after the user confirms. If the user cancels, no page
            // is created and the editor is not launched.
            if (!File.Exists(pageName))
            {
                if (DialogResult.OK == MessageBox.Show(String.Format(query, Path.GetFileName(pageName)), "WindO/I-NV4", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    // The page must exist on disk before LaunchWebPageEditor opens it, so creation
                    // comes first.
                    NV4WebPageEditor.CreateNewPage(pageName);
                    WNVManager.Default.LaunchWebPageEditor(pageName);
                }
            }
            else
            {
                // An existing page opens directly, with no prompt.
                WNVManager.Default.LaunchWebPageEditor(pageName);
            }
        }

        /// <summary>
        /// View Custom html file
        /// </summary>
        /// <param name="fileName"></param>
        public void ViewCustomHTMLFile(String fileName)
        {
            try
            {
                // Process.Start with a plain file name hands the file to the program associated
                // with its type, so the HTML opens in whatever viewer is registered.
                System.Diagnostics.Process.Start(fileName);
            }
            catch(Exception ex)
            {
                // Any failure to start the viewer is logged and swallowed, so callers never see an
                // exception from this method.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// start TCP Server
        /// </summary>
        public void StartTCPServer()
        {
            // The flag stays true while a server thread exists, so repeated calls do not start a
            // second listener thread.
            if (!isTcpServerThreadRunning)
            {
                // The INI value is the preferred port. A value that is not numeric makes
                // Convert.ToInt32 throw, and nothing here catches it.
                windoinv4ServerPort = Convert.ToInt32(ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI",
                    "PREFERENCES", "WINDOINV4_SERVER_PORT",
                    String.Empty));

                // 50000 to 65535 is the range used to look for a free port when the configured one
                // is busy.
                StartTCPServerThread(windoinv4ServerPort, 50000, 65535);
            }
        }

        /// <summary>
        /// 启动TCP服务器线程
        /// </summary>
        public void StartTCPServerThread(int currentPort, int minPort, int maxPort)
        {
            // Ports are tried upward from currentPort to maxPort first, then from minPort up to
            // currentPort - 1. For example, with currentPort 50010 the order is 50010..65535, then
            // 50000..50009.
            bool status = false;

            // desired port number available in between currentport and maxport 
            status = SetWindoinv4ServerPort(currentPort, maxPort);
            // The second range is empty when currentPort equals minPort, because its upper bound
            // is then below its lower bound.
            if (!status)
            {
                // check host name taken or not between min and current port
                status = SetWindoinv4ServerPort(minPort, currentPort - 1);
            }

            // host name found
            if (status)
            {
                // スレッドの作成
                tcpServerThread = new Thread(new ThreadStart(TCPServerThread));
                // The flag is set before Start so that the polling loop's condition is already
                // true when the thread begins.
                isTcpServerThreadRunning = true;
                // As a background thread it does not keep the process alive at exit.
                tcpServerThread.IsBackground = true;

                // スレッドの開始
                tcpServerThread.Start();
            }
        }

        /// <summary>
        /// 设置端口号
        /// </summary>
        /// <param name="minPort"></param>
        /// <param name="maxPort"></param>
        /// <returns></returns>
        bool SetWindoinv4ServerPort(int minPort, int maxPort)
        {
            // Stays false if every port in the range fails, or if minPort is greater than maxPort
            // and the loop never runs.
            bool status = false;

            // The first port whose listener starts wins. Its number is stored in
            // windoinv4ServerPort and the listener stays open on tcpListener.
            for (int j = minPort; j <= maxPort; j++)
            {
                if(StartTCPListener(j))
                {
                    windoinv4ServerPort = j;
                    status = true;
                    break;
                }
            }

            return status;
        }

        /// <summary>
        /// 启动TCP侦听器
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        bool StartTCPListener(int port)
        {
            // Each attempt overwrites the tcpListener field. A failed attempt sets it back to
            // null, so after a full scan the field holds either the listener that started or null.
            bool status = true;

            // IP アドレスとポート番号を指定して、TcpListener クラスのインスタンスを初期化します。
            tcpListener = new TcpListener(IPAddress.Loopback, port);
            // Start fails when the port is already in use; any such exception is turned into a
            // false return rather than propagated.
            try
            {
                // 着信接続の待機を開始します。 
                tcpListener.Start();
            }
            catch
            {
                tcpListener = null;
                status = false;
            }

            return status;
        }
        /// <summary>
        /// 从WebPageEditor部完成
        /// </summary>
        public void FinalizeWebPageEditor()
        {
            // The web page editor and its file watcher are shut down before the TCP resources are
            // released.
            ExitWebPageEditor();

            // スレッドが存在
            if (tcpServerThread != null)
            {
                // Clearing the flag lets the polling loop end within about 100 ms so Join returns;
                // the listener is stopped after that, so the loop never polls a stopped listener.
                isTcpServerThreadRunning = false;
                tcpServerThread.Join();
                // Clearing the reference lets a later StartTCPServer create a new thread, since
                // the flag is already false.
                tcpServerThread = null;
            }

            // tcpListenerはnullではありません
            if (tcpListener != null)
            {
                // Stopping the listener releases the port so a later start can bind it again.
                tcpListener.Stop();
                tcpListener = null;
            }

            // clientTcpIpはnullではありません
            if (clientTcpIp != null)
            {
                // The client read/write thread is only signalled through isRunning; it is not
                // joined here.
                clientTcpIp.isRunning = false;
                clientTcpIp = null;
            }
        }

        /// <summary>
        /// WithOI编辑器退出
        /// </summary>
        public void ExitWebPageEditor()
        {
            // ExitHttpIoServer is called only when an editor exists. The field is cleared either
            // way and the file watcher is always unregistered.
            if (nv4WebPageEditor != null)
            {
                nv4WebPageEditor.ExitHttpIoServer();
            }
            nv4WebPageEditor = null;

            UnregisterFileWatcher();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// TCP服务器线程
        /// </summary>
        void TCPServerThread()
        {
            // Holds the most recently created client thread; the loop does not keep earlier ones.
            Thread clientThread = null;

            try
            {
                // The loop re-checks the flag each pass, so FinalizeWebPageEditor can end it by
                // clearing the flag.
                while (isTcpServerThreadRunning)
                {
                    // TCP 接続要求に対する同期的な接続受け入れを行います。
                    // 保留中の着信接続要求がある場合、AcceptTcpClient は、Socket を使用して、その接続を受け入れます。
                    // 保留中の接続要求がない場合、接続要求が使用可能になるまで AcceptTcpClient はブロックされます。

                    if (tcpListener.Pending())
                    {
                        // Checking Pending first means AcceptTcpClient is called only when a
                        // request is waiting, so this call does not block and the flag is still
                        // checked regularly.
                        System.Net.Sockets.TcpClient tcpClient = tcpListener.AcceptTcpClient();

                        // Each new connection replaces clientTcpIp. Earlier managers keep running
                        // on their own threads, but the field no longer refers to them, so
                        // FinalizeWebPageEditor signals only the latest client.
                        clientTcpIp = new ClientTcpIpManager();
                        clientTcpIp.tcpClient = tcpClient;
                        // 送受信に使うStreamを取得
                        clientTcpIp.networkStream = tcpClient.GetStream();

                        clientThread = new Thread(new ThreadStart(clientTcpIp.ReadWrite));

                        // A thread that has just been constructed is in the Unstarted state, so
                        // this condition holds for every new connection.
                        if(clientThread.ThreadState != ThreadState.Running)
                        {
                            // isRunning is set before Start so that ReadWrite sees it as true from
                            // its first check.
                            clientTcpIp.isRunning = true;

                            clientThread.IsBackground = true;

                            // スレッドの開始
                            clientThread.Start();
                        }
                        
                    }
                    // Polling every 100 ms limits CPU use and bounds how long shutdown waits in
                    // Join.
                    Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the loop and the thread after being logged.
                // isTcpServerThreadRunning stays true, so StartTCPServer will not start another
                // thread until FinalizeWebPageEditor clears it.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

        }

        /// <summary>
        /// Simulator启用/禁用RibbonButton状态
        /// </summary>
        public void SetSimulatorRibbonButtonState()
        {
            // The simulator device-value folder sits beside the temporary folder. For example, a
            // temporary folder of …\Work\Tmp gives …\Work\SIMULATOR\DEVICEVALUE.
            string path = Directory.GetParent(TemporaryFolderPath).FullName
                    + Path.DirectorySeparatorChar
                    + "SIMULATOR"
                    + Path.DirectorySeparatorChar
                    + "DEVICEVALUE";

            // Both simulator buttons are enabled only when that folder exists and holds at least
            // one file directly inside it; files in subfolders are not counted.
            bool enabled = Directory.Exists(path) 
                && (Directory.GetFiles(path).Length != 0);
            Default.mainForm.nvSimulation.BtnSimulatorByClearingData.Enabled = enabled;
            Default.mainForm.nvSimulation.BtnSimulatorByLoadingData.Enabled = enabled;
        }

        /// <summary>
        /// 区分する拡張モジュールデータを比較する
        /// </summary>
        /// <param name="expansionModuleData"></param>
        /// <param name="queryMessage"></param>
        /// <returns></returns>
        public ExpansionModuleCompareResult CompareExpansionModuleData(ExpansionModuleCDC expansionModuleData, ref string queryMessage)
        {
            // 按位比较结果
            byte bitMask = 0x00;

            // 相同结果
            ExpansionModuleCompareResult result = ExpansionModuleCompareResult.IsSame;
            // The shared message list is cleared so the information window shows only the messages
            // from this comparison.
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();

            ExpansionModuleDataCDC moduleHMI = null;// 从项目设置装载的在HMI中使用的扩展模式信息每个扩展模块
            ExpansionModuleDataCDC moduleProjectSetting = null;// 处理从项目设置文件读取的个别扩展模块信息
            ExpansionModuleSoftwareDataCDC moduleSoftwareData = null;// 扩展模式软件数据

            // One slot per module position, indexed by i. Together with the 0x0f check below, the
            // comparison expects at most four HMI modules, and a mismatch at a fifth position
            // would throw IndexOutOfRangeException.
            Tuple<Boolean, int, string>[] diffInfoArray = new Tuple<Boolean, int, string>[4];

            // 与管理器的扩展模块信息进行比较
            for (int i = 0; i < expansionModuleData.ExpansionModuleDataListFromHMI.Count; ++i)
            {
                // HMI modules drive the loop. Project entries beyond the HMI count are never
                // examined.
                moduleHMI = expansionModuleData.ExpansionModuleDataListFromHMI[i];

                // 判断i是否比从项目设置中读取的列表的计数值小
                if (i < expansionModuleData.ExpansionModuleDataListFromProjectSetting.Count)
                {
                    // 在项目设置中使用的扩展模块信息
                    moduleProjectSetting = expansionModuleData.ExpansionModuleDataListFromProjectSetting[i];
                }
                else
                {
                    // 空的
                    moduleProjectSetting = new ExpansionModuleDataCDC();
                }

                // A PLCCode of 255 takes this branch: message 6 is logged with the 1-based
                // position, the slot is recorded, and the result becomes IsNotSame.
                if (moduleHMI.PLCCode == 255)
                {
                    // 未连接
                    AddMessageToInformationWindow(XMLResourceManager.Default.GetMLString("WNV_EXPANSION_MODULE_MESSAGE6_50"),
                        new object[] { (i + 1).ToString() });
                    diffInfoArray[i] = new Tuple<bool, int, string>(true, i + 1, PLCCodeTable.GetDisplayModuleName(moduleHMI.PLCCode, moduleHMI.PLCSubCode));
                    result = ExpansionModuleCompareResult.IsNotSame;
                }
                
                // 适配器模块
                else if (moduleHMI.PLCTypeCode == PLCTypeCode.AdapterModule)
                {
                    // An adapter module reported by the HMI counts as a mismatch either when the
                    // project slot is not an adapter or when the code and subcode differ. Both
                    // cases produce message 7.
                    if (moduleProjectSetting.PLCTypeCode != PLCTypeCode.AdapterModule)
                    {
                        AddMessageToInformationWindow(XMLResourceManager.Default.GetMLString("WNV_EXPANSION_MODULE_MESSAGE7_50"),
                        new object[] { (i + 1).ToString(),
                                         PLCCodeTable.GetDisplayModuleName(moduleHMI.PLCCode, moduleHMI.PLCSubCode)});// 不同的扩展模块
                        diffInfoArray[i] = new Tuple<bool, int, string>(true, i + 1, PLCCodeTable.GetDisplayModuleName(moduleHMI.PLCCode, moduleHMI.PLCSubCode));
                        result = ExpansionModuleCompareResult.IsNotSame;
                    }
                    else if (!IsSameExpansionModule(moduleProjectSetting, moduleHMI))
                    {
                        AddMessageToInformationWindow(XMLResourceManager.Default.GetMLString("WNV_EXPANSION_MODULE_MESSAGE7_50"),
                            new object[] { (i + 1).ToString(),
                                         PLCCodeTable.GetDisplayModuleName(moduleHMI.PLCCode, moduleHMI.PLCSubCode)});// 不同的扩展模块
                        diffInfoArray[i] = new Tuple<bool, int, string>(true, i + 1, PLCCodeTable.GetDisplayModuleName(moduleHMI.PLCCode, moduleHMI.PLCSubCode));
                        result = ExpansionModuleCompareResult.IsNotSame;
                    }
                }
                // 不是适配器模块
                else
                {
                    // When the HMI module is not an adapter but the project expects one, a PLCCode
                    // of 0 gives message 12 with the module name; otherwise the modules are
                    // compared by code and subcode. When neither side is an adapter, no mismatch
                    // is recorded for the position.
                    if (moduleProjectSetting.PLCTypeCode == PLCTypeCode.AdapterModule)
                    {
                        if(moduleHMI.PLCCode == 0)
                        {
                            AddMessageToInformationWindow(XMLResourceManager.Default.GetMLString("WNV_EXPANSION_MODULE_MESSAGE12_50"),
                                new object[] { (i + 1).ToString(),
                                         moduleHMI.ModuleName});// 不同的扩展模块
                            diffInfoArray[i] = new Tuple<bool, int, string>(true, i + 1, PLCCodeTable.GetDisplayModuleName(moduleHMI.PLCCode, moduleHMI.PLCSubCode));
                            result = ExpansionModuleCompareResult.IsNotSame;
                        }
                        else if (!IsSameExpansionModule(moduleProjectSetting, moduleHMI))
                        {
                            AddMessageToInformationWindow(XMLResourceManager.Default.GetMLString("WNV_EXPANSION_MODULE_MESSAGE7_50"),
                                new object[] { (i + 1).ToString(),
                                         PLCCodeTable.GetDisplayModuleName(moduleHMI.PLCCode, moduleHMI.PLCSubCode)});// 不同的扩展模块
                            diffInfoArray[i] = new Tuple<bool, int, string>(true, i + 1, PLCCodeTable.GetDisplayModuleName(moduleHMI.PLCCode, moduleHMI.PLCSubCode));
                            result = ExpansionModuleCompareResult.IsNotSame;
                        }
                    }
                }

                // 断开
                if (moduleHMI.PLCCode == 0)
                {
                    // Bit i marks position i as disconnected. For example, PLCCode 0 at all four
                    // positions sets bits 0 to 3, giving 0x0f; three such positions give 0x07,
                    // which does not trigger the check below.
                    BitOperations.SetBitAtPosition(ref bitMask, i, true);
                }

                // 扩展模式软件数据
                if (moduleHMI.PLCTypeCode == PLCTypeCode.AnalogModule)
                {
                    // The informational message 11 is logged only when the matching update flag is
                    // set, software data exists, and CompareTo reports the software version as not
                    // after the module's version. This message does not change the result.
                    moduleSoftwareData = expansionModuleData.AnalogModuleSoftwareData;
                    if (expansionModuleData.ExpansionModuleDataSetting.IsAnalogUpdated
                        && moduleSoftwareData != null
                        && moduleSoftwareData.Version.CompareTo(moduleHMI.Version) <= 0)
                    {
                        AddMessageToInformationWindow(XMLResourceManager.Default.GetMLString("WNV_EXPANSION_MODULE_MESSAGE11_50"), new object[] { (i + 1).ToString() });// 执行处理
                    }
                }
                else if (moduleHMI.PLCTypeCode == PLCTypeCode.DigitalModule)
                {
                    moduleSoftwareData = expansionModuleData.DigitalModuleSoftwareData;
                    if (expansionModuleData.ExpansionModuleDataSetting.IsDigitalUpdated
                        && moduleSoftwareData != null
                        && moduleSoftwareData.Version.CompareTo(moduleHMI.Version) <= 0)
                    {
                        AddMessageToInformationWindow(XMLResourceManager.Default.GetMLString("WNV_EXPANSION_MODULE_MESSAGE11_50"), new object[] { (i + 1).ToString() });// 执行处理
                    }
                }
            }
            // 判断所有扩展模块是否都已断开
            if (bitMask == 0x0f)
            {
                // 所有扩展模块都已断开时，显示错误消息
                WindOINV3.DeviceCommunication.DeviceCommunicationManager.Default.ShowMessage(
                    WindOINV3.DeviceCommunication.DeviceCommunicationManager.Default.parentWindow,
                     XMLResourceManager.Default.GetMLString("WNV_EXPANSION_MODULE_MESSAGE5_50"),
                     XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"),
                     MessageBoxButtons.OK, MessageBoxIcon.Error,
                     MessageBoxDefaultButton.Button1);

                // CannotDownload overrides IsNotSame, so no continue query is built when every
                // module is disconnected.
                result = ExpansionModuleCompareResult.CannotDownload;
            }

            // queryMessage is assigned only for IsNotSame; in every other case the caller's value
            // is left unchanged.
            if (result == ExpansionModuleCompareResult.IsNotSame)
            {
                // not返回以重新检索相同数据的消息
                queryMessage = CreateNotSameModuleContinueQueryMessage(diffInfoArray);
            }


            return result;
        }


        private void AddMessageToInformationWindow(String message, Object[] param)
        {
            // message is a format string whose placeholders are filled in order from param. The
            // entry goes into the current message list at Information severity.
            message = String.Format(message, param);
            IError error = new WindLDR.MessageHandler.Error(message, WindLDR.CommonExceptions.Severity.Information,
                            WindLDR.CommonExceptions.ErrorCategory.MOL_ERROR, null, null);
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
        }

        /// <summary>
        /// 扩展模块是否相同
        /// </summary>
        /// <param name="module1"></param>
        /// <param name="module2"></param>
        /// <returns></returns>
        public Boolean IsSameExpansionModule(ExpansionModuleDataCDC module1, ExpansionModuleDataCDC module2)
        {
            // Two modules count as the same when both PLCCode and PLCSubCode match; no other field
            // is compared.
            return (module1.PLCCode == module2.PLCCode) && (module1.PLCSubCode == module2.PLCSubCode);
        }

        /// <summary>
        /// 创建继续查询消息，因为下载的扩展模块与项目数据不同
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public string CreateNotSameModuleContinueQueryMessage(Tuple<Boolean, int, string>[] info)
        {
            // The query is built as a header line, then one line per flagged slot with its
            // position and module name, then a closing question. Null slots and slots whose flag
            // is false are skipped, so flags at positions 2 and 4 give exactly two middle lines.
            string message = XMLResourceManager.Default.GetMLString("WNV_EXPANSION_MODULE_MESSAGE8_1_50") + Environment.NewLine;
            foreach (Tuple<bool, int,string> eachInfo in info)
            {
                if (eachInfo != null && eachInfo.Item1)
                {
                    message += String.Format(XMLResourceManager.Default.GetMLString("WNV_EXPANSION_MODULE_MESSAGE8_2_50"),
                                                        eachInfo.Item2.ToString(), eachInfo.Item3) + Environment.NewLine;
                }
            }

            // 添加进动询问
            message += XMLResourceManager.Default.GetMLString("WNV_EXPANSION_MODULE_MESSAGE8_3_50");

            return message;
        }

        /// <summary>
        /// 获取扩展模块最新软件数据
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public ExpansionModuleSoftwareDataCDC GetExpansionModuleLatestSoftWareData(List<ExpansionModuleSystemSoftware> list)
        {
            ExpansionModuleSoftwareDataCDC cdcData = null;
            // A null or empty list yields null.
            if (list != null && list.Count > 0)
            {
                // The entry with the highest Version.Parse value is mapped to the CDC type.
                // Version.Parse throws on a string it cannot parse. Because OrderByDescending is
                // stable, equal versions resolve to the earliest entry in the list.
                cdcData = AutoMapperManager.Mapping<ExpansionModuleSystemSoftware, ExpansionModuleSoftwareDataCDC>(
                                                                list.OrderByDescending(data => Version.Parse(data.Version)).FirstOrDefault<ExpansionModuleSystemSoftware>()
                                                                );
            }

            return cdcData;
        }

        /// <summary>
        /// 在屏幕列表中导入定制密码输入屏幕
        /// </summary>
        public void ImportCustomizePasswordInputScreens()
        {
            // 设置一个标志来判断是否有保存显示文件
            bool isLoadDefault = false;
            // 读取密码输入项
            List<string> customizePasswordInputScreensFullPath = CreateSecurityPasswordCustomizeScreensPath(ref isLoadDefault);
            // 从自定义密码输入屏幕路径复制 o2m 文件
            ReuseSecurityScreens(customizePasswordInputScreensFullPath);
            // 将屏幕保存在导入的 o2d 文件中，而不是存在保存文件中
            if (isLoadDefault)
            {
                // Screens are saved only when the default files were loaded, so the imported
                // defaults get saved screen data.
                SavePasswordInputScreens();
            }
            // 初始化ProjectWindowTreeManager
            ProjectWindowTreeManager.InitialPasswordInputTreeNode();
        }

        /// <summary>
        /// 创建安全密码自定义屏幕路径
        /// </summary>
        /// <param name="isLoadDefault"></param>
        /// <returns></returns>
        private List<string> CreateSecurityPasswordCustomizeScreensPath(ref bool isLoadDefault)
        {
            // The temporary folder is checked for eight names, sa3026 to sa3033. Every existing
            // one is used, and isLoadDefault stays false.
            List<string> filePathList = new List<string>();

            for (int i = 3026; i <= 3033; i++)
            {
                string customizePasswordInputScreen = this.TemporaryFolderPath + Path.DirectorySeparatorChar + "sa" + i + ".o2f";

                // 打开工程文件时不能删除密码输入页面
                if (File.Exists(customizePasswordInputScreen))
                {
                    filePathList.Add(customizePasswordInputScreen);
                    isLoadDefault = false;
                }
            }

            // 如果没有定制文件，使用默认文件
            if (filePathList.Count == 0)
            {
                // With no customized files present, only the three defaults sa3026 to sa3028 are
                // listed. They are taken from a keypad folder chosen by the current OI type and
                // the project's installation type; their existence is not checked here.
                isLoadDefault = true;
                string path = Helper.GetCustomizePasswordInputScreenKeypadPath(ConfigurationDataBase.Default.GetCurrentOIType(), projectSettingCDC.InstallationType);
                for (int i = 3026; i < 3029; i++)
                {
                    filePathList.Add(path + Path.DirectorySeparatorChar + "sa" + i + ".o2f");
                }
            }

            return filePathList;
        }

        /// <summary>
        /// 将屏幕保存在导入的 o2d 文件中，而不是存在保存文件中
        /// </summary>
        private void SavePasswordInputScreens()
        {
            // The list is walked from the end, and the condition 0 < i means index 0 is never
            // visited.
            for (int i = WNVScreenEntityManager.Default.ScreenList.Count - 1; 0 < i; i--)
            {
                IScreen screen = WNVScreenEntityManager.Default.ScreenList[i].GetComponent();
                if (Helper.IsPasswordInputScreen(screen))
                {
                    // Each screen that Helper identifies as a password input screen is written
                    // through SaveScreenData.
                    this.SaveScreenData(screen);
                }
            }
        }


        /// <summary>
        /// 在屏幕列表中删除定制的密码输入屏幕
        /// </summary>
        public void RemoveCustomizePasswordInputScreens()
        {
            // 从项目树监视器中删除定制的密码输入屏幕
            ProjectWindowTreeManager.RemoveCustomizePasswordInputScreensFolder();
            // 从屏幕列表 IScreen 中删除自定义密码输入屏幕
            RemovePasswordInputScreensFromScreenList();
        }

        #region Remove Password Input Screens

        /// <summary>
        /// 从屏幕列表中删除密码输入屏幕
        /// </summary>
        private void RemovePasswordInputScreensFromScreenList()
        {
            // Walking backward keeps the indices of unvisited screens valid after each Remove. As
            // with saving, index 0 is not visited.
            for (int i = WNVScreenEntityManager.Default.ScreenList.Count - 1; 0 < i; i--)
            {
                if(Helper.IsPasswordInputScreen(WNVScreenEntityManager.Default.ScreenList[i].GetComponent()))
                {
                    WNVScreenEntityManager.Default.ScreenList.Remove(WNVScreenEntityManager.Default.ScreenList[i]);
                }
            }
        }

        #endregion

        #region Download

        /// <summary>
        /// 验证Modified下载
        /// </summary>
        /// <param name="isModifedDataOnly"></param>
        /// <param name="count"></param>
        public bool ModifiedDownloadValidation(bool isModifedDataOnly, int count)
        {
            bool isModifedDataOnlyAllowedDownload = true;
            // Downloading modified data only is refused when count is above 1: an error box is
            // shown and false is returned. A count of 0 or 1, or a full download, returns true.
            if (isModifedDataOnly && count > 1)
            {
                isModifedDataOnlyAllowedDownload = false;
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_ERR_MSG_MODIFIED_DATA_50"),
                                XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return isModifedDataOnlyAllowedDownload;
        }

        #endregion

        /// <summary>
        /// 获取以太网界面
        /// </summary>
        /// <returns></returns>
        public EthernetInterfaceCDC GetEthernetInferface()
        {
            // When no Ethernet interface is configured, a fresh EthernetInterfaceCDC is returned
            // rather than null.
            EthernetInterfaceCDC ethernetInterFaceCdc = new EthernetInterfaceCDC();
            for (int i = 0; i < Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count; i++)
            {
                // The comparison uses exact runtime types, so an instance of a subclass of
                // EthernetInterfaceCDC would not match.
                if (Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i].GetType() == ethernetInterFaceCdc.GetType())
                {
                    ethernetInterFaceCdc = (EthernetInterfaceCDC)Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[i];
                    break;
                }
            }
            return ethernetInterFaceCdc;
        }

        #region IP地址浏览器设置
        /// <summary>
        /// 设置默认的IP地址浏览器CDC
        /// </summary>
        /// <param name="cdc"></param>
        /// <param name="objEthernetInterfaceCDC"></param>
        /// <param name="ipAddressBrowserInfo"></param>
        /// <param name="isOverWrite"></param>
        /// <returns></returns>
        public int SetDefaultIPAddressBrowser(IPAddressSearchingCDC cdc, EthernetInterfaceCDC objEthernetInterfaceCDC, List<IPAddressBrowser> ipAddressBrowserInfo, bool isOverWrite)
        {
            // A new entry starts with every change flag false and takes its address, target
            // address and port from the search result.
            IPAddressBrowser objIPAddressBrowser = new IPAddressBrowser();
            objIPAddressBrowser.IsChangeIPAddress = false;
            objIPAddressBrowser.IsChangeSubnetMask = false;
            objIPAddressBrowser.IsChangeDefaultGateway = false;
            objIPAddressBrowser.IsChangePortNumber = false;
            objIPAddressBrowser.IPAddress = cdc.IPAddress;
            objIPAddressBrowser.MaintenancePortNumber = cdc.TargetPortNumber;
            objIPAddressBrowser.Set_IPAddress = cdc.IPAddress;

            // With the DHCP setting, subnet and gateway strings come from the DHCP helper;
            // otherwise they are converted from the Ethernet interface's network-order values.
            if (Default.projectSettingCDC.CommunicationInterface.DHCPSetting == eDHCPSetting.DL205DoesHaveDHCPServer)
            {
                Helper.SetStringIPAddressForDHCP(objIPAddressBrowser);
            }
            else
            {
                objIPAddressBrowser.strSubnetMask = Helper.GetAddressStringFromBytes(Helper.GetAddressFromNetworkbyte(objEthernetInterfaceCDC.SubNetMask));
                objIPAddressBrowser.strDefaultGateWay = Helper.GetAddressStringFromBytes(Helper.GetAddressFromNetworkbyte(objEthernetInterfaceCDC.DefaultGateway));
            }
            objIPAddressBrowser.PortNo = objEthernetInterfaceCDC.MaintenancePortNumber;
            objIPAddressBrowser.StrTypeNumber = cdc.TypeNumber;
            objIPAddressBrowser.StrOBMELIOAddress = cdc.OBMELIOAddress;

            // Converts the string forms just set into the entry's numeric fields, so it must run
            // after all strings are assigned.
            Helper.SetStringIPAddressToLong(objIPAddressBrowser);

            int index;
            // An existing entry matches when its IPAddress equals the new one, or when it has a
            // user-changed address whose Set_IPAddress equals the new one.
            index = ipAddressBrowserInfo.FindIndex(
                delegate(IPAddressBrowser item)
                {
                    return item.IPAddress == objIPAddressBrowser.IPAddress ||
                           (item.IsChangeIPAddress && item.Set_IPAddress == objIPAddressBrowser.IPAddress);
                });

            if (index >= 0)
            {
                if (isOverWrite)
                {
                    // Overwrite replaces the whole entry, discarding any pending user changes on
                    // it.
                    ipAddressBrowserInfo[index] = objIPAddressBrowser;
                }
                else
                {
                    // An entry matched through its changed address is left as it is, so the user's
                    // edit is preserved.
                    if (!(ipAddressBrowserInfo[index].IsChangeIPAddress 
                           && ipAddressBrowserInfo[index].Set_IPAddress == objIPAddressBrowser.IPAddress))
                    {
                        // Type and OBMELIO are kept only when both address and port still match;
                        // otherwise they are cleared as stale.
                        if (cdc.IPAddress == ipAddressBrowserInfo[index].IPAddress 
                            && cdc.TargetPortNumber == ipAddressBrowserInfo[index].MaintenancePortNumber)
                        {
                            ipAddressBrowserInfo[index].StrTypeNumber = objIPAddressBrowser.StrTypeNumber;
                            ipAddressBrowserInfo[index].StrOBMELIOAddress = objIPAddressBrowser.StrOBMELIOAddress;
                        }
                        else
                        {
                            ipAddressBrowserInfo[index].StrTypeNumber = string.Empty;
                            ipAddressBrowserInfo[index].StrOBMELIOAddress = string.Empty;
                        }
                    }
                }
            }
            else
            {
                // No match appends the entry, so the returned index is never negative.
                ipAddressBrowserInfo.Add(objIPAddressBrowser);
                index = ipAddressBrowserInfo.Count - 1;
            }

            return index;
        }
        #endregion

        /// <summary>
        /// 指定的网络适配器是否可用
        /// </summary>
        /// <returns></returns>
        public bool IsSelectedAdapterAlive()
        {
            // 指定的网络适配器是有效的。
            bool isSelectedAdapterAlive = WindOINV3.DeviceCommunication.DeviceCommunicationManager.Default.IsSelectedAdapterAlive(ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI",
                "COMMUNICATIONSETTINGS", "NetworkAdapter", String.Empty));

            // When the configured adapter is not alive, the communication settings dialog is
            // opened. Only a DialogResult of OK makes the method report success.
            if (!isSelectedAdapterAlive)
            {
                // 执行通讯设置对话框
                CommunicationSettingsDialogHandler communicationSettingsDialog = new CommunicationSettingsDialogHandler(WNVManager.Default.CommunicationCDC, true);
                isSelectedAdapterAlive = communicationSettingsDialog.communicationSettingsDialog.DialogResult == DialogResult.OK;
            }
            return isSelectedAdapterAlive;
        }
        #region サプルーチン
        /// <summary>
        /// 在发行时执行，以确保在HMI设置中配置网络适配器
        /// </summary>
        private void SetDefaultNetworkAdapter()
        {
            // AreHMI设置中的網絡適培器配置
            string strNetworkAdapter = ConfigurationDataBase.Default.GetValueForIniFile("NV4PREFERENCES.INI",
                "COMMUNICATIONSETTINGS",
                "NetworkAdapter",
                string.Empty);

            string defaultAdapterName;
            // Nothing is changed when the INI already names an adapter.
            if (string.IsNullOrEmpty(strNetworkAdapter))
            {
                List<string> networkAdapterName = DeviceCommunicationManager.Default.GetAdapterName(out defaultAdapterName);
                if (!string.IsNullOrEmpty(defaultAdapterName))
                {
                    // The system's default adapter name is preferred; the first listed adapter is
                    // the fallback.
                    strNetworkAdapter = defaultAdapterName;
                }
                else if (networkAdapterName.Count > 0)
                {
                    strNetworkAdapter = networkAdapterName[0];
                }

                // The choice is written back to the INI only when some adapter name was found.
                if (!string.IsNullOrEmpty(strNetworkAdapter))
                {
                    ConfigurationDataBase.Default.SetValueForIniFile(
                        "NV4PREFERENCES.INI",
                        "COMMUNICATIONSETTINGS",
                        "NetworkAdapter", strNetworkAdapter);

                }
            }
        }
        #endregion

        /// <summary>
        /// 保存EIP数据文件
        /// </summary>
        /// <param name="temporaryFolderPath">臨時フォルダー</param>
        public void SaveEIPDataFile(string temporaryFolderPath = "")
        {
            // Writes the project's EtherNet/IP data; when no folder is passed, an empty path is
            // handed to the serializer.
            SerializationManager.Default.WriteEtherNetIPData(this.projectCDC, temporaryFolderPath);
        }
        #endregion
#region
        /// <summary>
        /// ファイル監視気の登録を解除
        /// </summary>
        public void UnregisterFileWatcher()
        {
            // The Changed and Created events share the fileWatcher_Changed handler, so both
            // subscriptions are removed. Removing a new delegate works because delegates with the
            // same target and method are equal. Events are disabled before Dispose, and the field
            // is nulled so repeated calls do nothing.
            if (fileWatcher != null)
            {
                fileWatcher.Changed -= new FileSystemEventHandler(fileWatcher_Changed);
                fileWatcher.Created -= new FileSystemEventHandler(fileWatcher_Changed);
                fileWatcher.Deleted -= new FileSystemEventHandler(fileWatcher_Deleted);
                fileWatcher.EnableRaisingEvents = false;
                fileWatcher.Dispose();
                fileWatcher = null;
            }
        }
#endregion
    }
}
