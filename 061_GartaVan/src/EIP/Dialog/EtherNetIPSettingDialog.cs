/*
 * Edits an EtherNet/IP configuration in a modal form with three parts: base settings, a connection
 * point list, and a scan list of targets, each target holding connections with IN and OUT device
 * lists. InitEtherNetIPDialog is the entry point. It clones the incoming table and pads every
 * device list to eight slots for the editor controls. After the form closes with OK, it strips the
 * unfilled slots, renumbers the targets and writes the lists back into the clone. The Load handler
 * first makes sure the EDS info, delete-info and project-info XML files are loaded or rebuilt,
 * then builds the object tree and the EDS tree. The editor controls, the tree and
 * InitEtherNetIPDialog share the three public data fields; the EDS tree shares imageListEDS, whose
 * first two images are kept across rebuilds.
 */
namespace GartaVan.EIP.Dialog
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using DevComponents.AdvTree;
    using GartaVan.EIP;
    using DevComponents.DotNetBar;
    using GartaVan.EIP.DataClasses;
    using WLRNV4CommonLibraries.EDS;
    using GartaVan.Constants;
    using System.Collections.Concurrent;
    using System.Runtime.InteropServices;

    /// <summary>
    /// EtherNet/IPの情報設定
    /// </summary>
    public partial class EtherNetIPSettingDialog : Form
    {
        #region プロパティ
        private string CON_POINT_TREEFORM = "{0}. {1}_{2}({3})";
        private string CON_POINT_TREEFORM_NOTAG = "{0}. {1}_{2}";
        /// <summary>
        /// Target label formats: the IN-only form below is for connections that carry just an input
        /// list, and the IN/OUT form is for connections that also keep an output list.
        /// </summary>
        private string SCAN_LIST_TREEFORM = "{0}. {1} ({2})";
        private string SCAN_LIST_IN_TREEFORM = "{0}[IN_{1}]";
        private string SCAN_LIST_EX_TREEFORM = "{0}[IN_{1}/OUT_{2}]";
        /// <summary>
        /// GetNewBtnState compares the scan count against this limit; the New button is disabled
        /// once 50 targets exist.
        /// </summary>
        private int SCAN_LIST_MAX = 50;  //スキャンリスト最大数
        /// <summary>
        /// GetNewBtnState compares the connection point count, not a per-point tag count, against
        /// this value.
        /// </summary>
        private int TAG_LIST_MAX = 8;  //タグ最大数
        /// <summary>
        /// GetNewBtnState compares this limit with the number of connections summed over all scan
        /// targets, not with the connections of one target.
        /// </summary>
        private int CONNECTION_LIST_MAX = 32; //接続数MAX
        private string TALVINIA_VENDOR_CODE = "159";
        private int ImportEDSFileMax = 200;  //200件認証受付(200は仮値)

        /// <summary>
        /// All three managers are built when the form instance is created, but the Load handler
        /// reads or rebuilds their XML. The app-info and delete-info managers point at two
        /// different files in the same registered EDS folder; the project manager gets the project
        /// EDS folder.
        /// </summary>
        private WLRNV4CommonLibraries.EDS.EDSAppInfoManager edsAppInfoManager = new WLRNV4CommonLibraries.EDS.EDSAppInfoManager(Path.Combine(WLRNV4CommonLibraries.EDS.EDSController.GetEDSWindLDRegisteredFolderName(), CommonConstants.EDSAppInfoFilename));
        private WLRNV4CommonLibraries.EDS.EDSAppInfoManager edsDelInfoManager = new WLRNV4CommonLibraries.EDS.EDSAppInfoManager(Path.Combine(WLRNV4CommonLibraries.EDS.EDSController.GetEDSWindLDRegisteredFolderName(), CommonConstants.EDSDelInfoFilename));
        private WLRNV4CommonLibraries.EDS.EDSProjectInfoManager edsProjectInfoManager = new WLRNV4CommonLibraries.EDS.EDSProjectInfoManager(WLRNV4CommonLibraries.EDS.EDSController.GetEDSProjectRegisterdFolderName());
        #endregion

        #region コントロール
        private DevComponents.AdvTree.Node Base_Node;
        private DevComponents.AdvTree.Node ConPointList_Node;
        private DevComponents.AdvTree.Node ScanList_Node;
        private System.ComponentModel.IContainer components;
        private DevComponents.AdvTree.AdvTree advTreeEthernetObj;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.TabControl tabControlObjInfo;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem_Setting;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem_ConPointList;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem_ConPoint;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.TabItem tabItem_ConSettingList;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel6;
        private DevComponents.DotNetBar.TabItem tabItem_ConSetting;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private DevComponents.DotNetBar.TabItem tabItem_TargetSettings;
        private UctrlENIPConSetting uctrlENIPConSetting;
        private UctrlENIPTargetSetting uctrlENIPTargetSetting;
        private UctrlENIPConSettingList uctrlENIPConSettingList;
        private UctrlENIPConnectionPoint uctrlENIPConnectionPoint;
        private UctrlENIPConnectionPointList uctrlENIPConnectionPointList;
        private UctrlENIPBaseSetting uctrlENIPBaseSetting;
        private DevComponents.DotNetBar.ButtonX btnNew;
        private DevComponents.DotNetBar.ButtonX btnDelete;
        private DevComponents.DotNetBar.ButtonX btnImport;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnDeviceAlloc;
        public System.Windows.Forms.ListView listViewCheckResult;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private DevComponents.DotNetBar.ButtonItem contextMenuBase;
        private DevComponents.DotNetBar.ButtonItem toolStripItemBaseDelAllConnectionPoint;
        private DevComponents.DotNetBar.ButtonItem contextMenuConnectionPoint;
        private DevComponents.DotNetBar.ButtonItem toolStripItemAddConnectionPoint;
        private DevComponents.DotNetBar.ButtonItem toolStripItemDeleteConnectionPoint;
        private DevComponents.DotNetBar.ButtonItem contextMenuScanList;
        private DevComponents.DotNetBar.ButtonItem toolStripItemDeleteAllTarget;
        private DevComponents.DotNetBar.ButtonItem toolStripItemBaseAddTag;
        private DevComponents.DotNetBar.ButtonItem toolStripItemAddTarget;
        private DevComponents.DotNetBar.ButtonItem contextMenuTarget;
        private DevComponents.DotNetBar.ButtonItem toolStripItemAddTargetConnection;
        private DevComponents.DotNetBar.ButtonItem toolStripItemDeleteTarget;
        private DevComponents.DotNetBar.ButtonItem contextMenuConnection;
        private DevComponents.DotNetBar.ButtonItem toolStripItemAddConnection;
        private DevComponents.DotNetBar.ButtonItem toolStripItemDeleteConnection;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private DevComponents.AdvTree.AdvTree advTreeEDS;
        private DevComponents.AdvTree.Node node2;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.ButtonItem contextMenuEDSImport;
        private DevComponents.DotNetBar.ButtonItem buttonItemImport;
        private DevComponents.DotNetBar.ButtonItem contextMenuEDSFile;
        private DevComponents.DotNetBar.ButtonItem buttonItemEDSExport;
        private DevComponents.DotNetBar.ButtonItem buttonItemEDSOpen;
        private DevComponents.DotNetBar.ButtonItem buttonItemEDSDelete;
        private System.Windows.Forms.ImageList imageListEDS;
        private DevComponents.DotNetBar.ButtonItem toolStripItemEDSImport;
        private DevComponents.DotNetBar.ButtonItem buttonItemEDSAddTarget;
        private DevComponents.DotNetBar.ButtonItem contextMenuEDSVendor;
        private DevComponents.DotNetBar.ButtonItem buttonItemEDSVendorDelete;
        #endregion

        #region コンストラクタ
        // ダイアログインスタンス
        public EtherNetIPSettingDialog()
        {
            // Returns before any runtime setup when DesignMode is true, so the designer only lays
            // out the controls.
            this.InitializeComponent();
            if (this.DesignMode) { return; }

            // MultiLanguage対応
            EtherNetIPManager.Instance.ActMultiLanguageUpdateStrings(this);

            //初期化
            uctrlENIPBaseSetting.Initialize();
            // The editor user controls are initialized here, but they get their data later in
            // LoadALLData and on tree selection changes.
            uctrlENIPConnectionPointList.Initialize();
            uctrlENIPTargetSetting.Initialize();
            uctrlENIPConSetting.Initialize();
            uctrlENIPConSettingList.Initialize();
            uctrlENIPConnectionPoint.Initialize();

            EtherNetIPManager.Instance.ActFormInitDiferent(this, new object[] { imageListEDS });
        }
        #endregion

        /// <summary>
        /// The fields and the properties below share the same storage. The fields stay public
        /// because LoadALLData passes them by ref to the editor controls, which lets a control
        /// assign the field itself.
        /// </summary>
        public GartaVan.EIP.DataClasses.EtherNetIPDataBase etherNetIPDataBase;
        public List<GartaVan.EIP.DataClasses.EtherNetIPConnectionPoint> etherNetIPConnectionPointList;
        public List<GartaVan.EIP.DataClasses.EtherNetIPScan> etherNetIPScanList;

        public GartaVan.EIP.DataClasses.EtherNetIPDataBase EtherNetIPDataBase
        {
            get
            {
                return this.etherNetIPDataBase;
            }

            set
            {
                this.etherNetIPDataBase = value;
            }
        }

        public List<GartaVan.EIP.DataClasses.EtherNetIPConnectionPoint> EtherNetIPConnectionPointList
        {
            get
            {
                return this.etherNetIPConnectionPointList;
            }

            set
            {
                this.etherNetIPConnectionPointList = value;
            }
        }

        public List<GartaVan.EIP.DataClasses.EtherNetIPScan> EtherNetIPScanList
        {
            get
            {
                return this.etherNetIPScanList;
            }

            set
            {
                this.etherNetIPScanList = value;
            }
        }

        /// <summary>
        /// Returns the table to use after the dialog closes: the argument itself when the form is
        /// not closed with OK, otherwise the clone carrying the edited base data, connection points
        /// and scan list. Every edit is made on lists taken from the clone. The padding and
        /// trimming around ShowDialog give the editor controls a fixed eight slots per device list
        /// while storing only the filled entries.
        /// </summary>
        public GartaVan.EIP.DataClasses.EtherNetIPDataTable InitEtherNetIPDialog(GartaVan.EIP.DataClasses.EtherNetIPDataTable etherNetIPDataTable, System.Windows.Forms.IWin32Window fatherForm)
        {
            // The three lists below come from this clone, and the clone is what gets returned on
            // OK.
            EtherNetIPDataTable tempTable = (GartaVan.EIP.DataClasses.EtherNetIPDataTable)etherNetIPDataTable.Clone();

            etherNetIPDataBase = tempTable.GetEtherNetIPBaseData();
            etherNetIPConnectionPointList = tempTable.GetEtherNetIPConnectionPointListData();
            etherNetIPScanList = tempTable.GetEtherNetIPScanListData();

            for(int conPointCounter = 0; conPointCounter < etherNetIPConnectionPointList.Count; conPointCounter++)
            {
                // Pads each connection point's device list to eight entries. For example, 3 stored
                // devices give a loopCount of 5, and 5 empty EtherNetIPDevice objects are
                // appended. A list that already holds 8 or more entries gives zero or a negative
                // count, so nothing is added.
                int loopCount = 8;
                loopCount -= etherNetIPConnectionPointList[conPointCounter].DeviceList.Count;
                for (int num = 0; num < loopCount; num++)
                {
                    EtherNetIPDevice dev = new EtherNetIPDevice();
                    etherNetIPConnectionPointList[conPointCounter].DeviceList.Add(dev);
                }
            }
            for (int scanCounter = 0; scanCounter < etherNetIPScanList.Count; scanCounter++)
            {
                for (int conCounter = 0; conCounter < etherNetIPScanList[scanCounter].ConList.Count; conCounter++)
                {
                    // A connection whose ConfigInstanceID is 0 is shown and saved with 1 instead.
                    if (etherNetIPScanList[scanCounter].ConList[conCounter].ConfigInstanceID == 0)
                    {
                        etherNetIPScanList[scanCounter].ConList[conCounter].ConfigInstanceID = 1;
                    }

                    // Pads both the IN and OUT lists of every connection to eight entries, for
                    // every connection type. OUT is padded even for types whose OUT list is
                    // cleared after OK.
                    int loopCount = 8;
                    loopCount -= etherNetIPScanList[scanCounter].ConList[conCounter].DeviceListIN.Count;
                    for (int num = 0; num < loopCount; num++)
                    {
                        EtherNetIPDevice dev = new EtherNetIPDevice();
                        etherNetIPScanList[scanCounter].ConList[conCounter].DeviceListIN.Add(dev);
                    }
                    loopCount = 8;
                    loopCount -= etherNetIPScanList[scanCounter].ConList[conCounter].DeviceListOUT.Count;
                    for (int num = 0; num < loopCount; num++)
                    {
                        EtherNetIPDevice dev = new EtherNetIPDevice();
                        etherNetIPScanList[scanCounter].ConList[conCounter].DeviceListOUT.Add(dev);
                    }
                }
            }

            // Blocks until the form closes, with fatherForm as owner. Any result other than OK
            // (Cancel, the close box) takes the branch that discards the clone.
            if (this.ShowDialog(fatherForm) != System.Windows.Forms.DialogResult.OK)
            {
                // On this path NotUseEDSFileDeleteData gets the scan list of the table passed in,
                // not the edited clone, because that table is the one returned.
                var dummyTable = etherNetIPDataTable;

                //入出力割付解除・不要なビットイメージファイルを削除する
                NotUseEDSFileDeleteData(dummyTable.GetEtherNetIPScanListData());
                return etherNetIPDataTable;
            }



            // Removes the unfilled slots. An entry counts as unfilled when its Device is an empty
            // string or its Size is 0. The loop runs exactly eight times and advances tagCounter
            // only past kept entries, because RemoveAt shifts the next entry into the same index.
            // Trace for [A, empty, B, empty×5]: A is kept (index 1 next), the empty at 1 is
            // removed and B moves to 1, B is kept (index 2 next), then the five empties are
            // removed one by one at index 2. Only the first eight entries are examined, so the
            // list must hold at least eight, which the padding above guarantees.
            for (int conPointCounter = 0; conPointCounter < etherNetIPConnectionPointList.Count; conPointCounter++)
            {
                int tagCounter = 0;
                for (int num = 0; num < 8; num++)
                {
                    if (etherNetIPConnectionPointList[conPointCounter].DeviceList[tagCounter].Device == string.Empty || etherNetIPConnectionPointList[conPointCounter].DeviceList[tagCounter].Size == 0)
                    {
                        etherNetIPConnectionPointList[conPointCounter].DeviceList.RemoveAt(tagCounter);
                    }
                    else
                    {
                        tagCounter++;
                    }
                }
            }

            for (int scanCounter = 0; scanCounter < etherNetIPScanList.Count; scanCounter++)
            {
                // TargetID is reset to each target's position in the list, so IDs stay consecutive
                // from 0 after targets are deleted or reordered. The byte cast would wrap past
                // index 255.
                etherNetIPScanList[scanCounter].TargetID = (byte)scanCounter;

                for (int conCounter = 0; conCounter < etherNetIPScanList[scanCounter].ConList.Count; conCounter++)
                {
                    int tagCounter = 0;
                    // Uses the same eight-pass remove-or-advance trim as the connection point list
                    // above, applied here to the IN devices.
                    for (int num = 0; num < 8; num++)
                    {
                        if (etherNetIPScanList[scanCounter].ConList[conCounter].DeviceListIN[tagCounter].Device == string.Empty || etherNetIPScanList[scanCounter].ConList[conCounter].DeviceListIN[tagCounter].Size == 0)
                        {
                            etherNetIPScanList[scanCounter].ConList[conCounter].DeviceListIN.RemoveAt(tagCounter);
                        }
                        else
                        {
                            tagCounter++;
                        }
                    }
                    // Only ExclusiveOwnerID and ExclusiveOwnerTAG connections keep output devices,
                    // trimmed the same way. For every other connection name, the OUT list is
                    // emptied completely, including any filled slots.
                    if ((etherNetIPScanList[scanCounter].ConList[conCounter].Name == EtherNetIP_NameType.ExclusiveOwnerID) ||
                        (etherNetIPScanList[scanCounter].ConList[conCounter].Name == EtherNetIP_NameType.ExclusiveOwnerTAG))
                    {
                        tagCounter = 0;
                        for (int num = 0; num < 8; num++)
                        {
                            if (etherNetIPScanList[scanCounter].ConList[conCounter].DeviceListOUT[tagCounter].Device == string.Empty || etherNetIPScanList[scanCounter].ConList[conCounter].DeviceListOUT[tagCounter].Size == 0)
                            {
                                etherNetIPScanList[scanCounter].ConList[conCounter].DeviceListOUT.RemoveAt(tagCounter);
                            }
                            else
                            {
                                tagCounter++;
                            }
                        }
                    }
                    else
                    {
                        etherNetIPScanList[scanCounter].ConList[conCounter].DeviceListOUT.Clear();
                    }
                }
            }

            //入出力割付解除・不要なビットイメージファイルを削除する
            NotUseEDSFileDeleteData(this.etherNetIPScanList);

            // Writes the edited data back into the clone. The getters return the same objects that
            // were taken from tempTable, unless an editor control replaced a field through its ref
            // parameter.
            tempTable.SetEtherNetIPDataBase(this.EtherNetIPDataBase);
            tempTable.SetEtherNetIPConnectionPointList(this.EtherNetIPConnectionPointList);
            tempTable.SetEtherNetIPScanList(this.EtherNetIPScanList);
            return tempTable;
        }


        #region ヘルプファイルF1開く
        /// <summary>
        /// ヘルプのF1が入力されたら検知
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 is handled here, before it reaches any focused control. Returning true marks the
            // key as consumed, so the help request does not also reach the default key processing.
            if (keyData == Keys.F1)
            {
                //設定ダイアログに制御を渡す
                EtherNetIPManager.Instance.ActShowHelp();

                //キー情報を使用しない
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region UpdateAdvTreeEDS (EDS管理)

        /// <summary>
        /// EDS情報をアップデートする
        /// </summary>
        /// <param name="SearchPath">EDSのルートフォルダ</param>
        /// <param name="importType">ツリーの情報カテゴリ</param>
        protected void UpdateAdvTreeEDSsub(string SearchPath, EnumEDSImportType importType)
        {
            // SearchPath is only used to make sure the folder exists. The nodes themselves come
            // from the file list held by edsAppInfoManager, not from a scan of this folder.
            if (!Directory.Exists(SearchPath)) { Directory.CreateDirectory(SearchPath); }
            var vendDict = this.edsAppInfoManager.GetEDSAppInfoList();
            // First pass: builds one vendor node per distinct VendCode under the category root at
            // index (int)importType. That root must already exist in advTreeEDS.Nodes. Entries
            // whose info lookup returns null are skipped in both passes.
            foreach (var fileName in vendDict)
            {
                var edsAppInfo = edsAppInfoManager.GetEDSAppInfo(fileName);
                if (edsAppInfo == null)
                {
                    continue;
                }

                Node d = new Node();//ベンダー情報
                d.Text = edsAppInfo.VendName;
                d.Tag = edsAppInfo.VendCode;
                d.ContextMenu = this.contextMenuEDSVendor;

                //ベンダー情報をカテゴリ配下に配置する

                //もしベンダーが重複してたらスキップ
                bool isExisted = false;
                for (int i = 0; i < this.advTreeEDS.Nodes[(int)importType].Nodes.Count; i++)
                {
                    var check = this.advTreeEDS.Nodes[(int)importType].Nodes[i];
                    // Both tags are cast to string, so this is string value equality. A second
                    // file from the same vendor code therefore finds the existing node and adds no
                    // duplicate.
                    if ((string)check.Tag == (string)d.Tag)
                    {
                        isExisted = true;
                    }
                }
                if (isExisted == false)
                {
                    this.advTreeEDS.Nodes[(int)importType].Nodes.Add(d);
                }
            }

            // Second pass: creates one product node per file and hangs it under the vendor node
            // with the matching VendCode from the first pass. The node's Tag is the (file name,
            // import type) tuple that UpdateAdvTreeEDS searches when selecting a file.
            foreach (var fileName in vendDict)
            {
                var tupleInfo = new Tuple<string, EnumEDSImportType>(fileName, importType);

                var edsAppInfo = edsAppInfoManager.GetEDSAppInfo(fileName);
                if (edsAppInfo == null)
                {
                    continue;
                }

                Node node = new Node();//どのファイルがどのベンダーなのか
                node.Text = edsAppInfo.ProdName + "(" + edsAppInfo.Revision + ")"; ;
                node.Tag = tupleInfo;
                node.ContextMenu = this.contextMenuEDSFile;
                if (edsAppInfo.IconContents != null)
                {
                    try
                    {
                        // The stream holds the icon bytes stored in the app info. A new Bitmap
                        // copy is added to the image list, so the stream and the decoded image can
                        // both be disposed when the using blocks end.
                        using (var ms = new MemoryStream(edsAppInfo.IconContents, 0, edsAppInfo.IconContents.Length))
                        {
                            using (var iconImage = Image.FromStream(ms, true))
                            {
                                this.imageListEDS.Images.Add(new Bitmap(iconImage));
                                // The icon goes at the end of imageListEDS, so the node's image
                                // index is the last index right after the Add.
                                node.ImageIndex = this.imageListEDS.Images.Count - 1;
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        // If the icon bytes cannot be decoded, the error is logged and the node is
                        // still added, without its own image.
                        EtherNetIPManager.Instance.ActAddErrorLog(ex.Message, ex.StackTrace);
                    }
                }

                // Attaches the product to the first vendor node whose Tag matches. If no vendor
                // node matches, the product node is not added to the tree.
                foreach (Node wkNode in this.advTreeEDS.Nodes[(int)importType].Nodes)
                {
                    if ((string)wkNode.Tag == edsAppInfo.VendCode)
                    {
                        wkNode.Nodes.Add(node);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// EDSをツリー構造化する
        /// </summary>
        protected void UpdateAdvTreeEDS(string keyString)
        {
            try
            {
                // 開いているノードを退避
                this.advTreeEDS.SuspendLayout();
                System.Collections.Generic.List<string> openNodes = new System.Collections.Generic.List<string>();
                // Expanded vendors are remembered by their Text. After the rebuild they are
                // matched by name, because the Node objects are recreated.
                for (int j = 0; j < this.advTreeEDS.Nodes[0].Nodes.Count; j++)
                {
                    if (this.advTreeEDS.Nodes[0].Nodes[j].Expanded)
                    {
                        openNodes.Add(this.advTreeEDS.Nodes[0].Nodes[j].Text);
                    }
                }

                this.advTreeEDS.Nodes[0].Nodes.Clear(); //ユーザーインポートの表示

                //画像をクリア
                for (int i = this.imageListEDS.Images.Count - 1; i > 1; i--)
                {
                    if (this.imageListEDS.Images[i] != null)
                    {
                        this.imageListEDS.Images[i].Dispose();
                    }
                    this.imageListEDS.Images.RemoveAt(i);
                }


                //ユーザーEDS情報を再度更新
                string searchPath1 = WLRNV4CommonLibraries.EDS.EDSController.GetEDSWindLDRegisteredFolderName() + Path.DirectorySeparatorChar;

                this.UpdateAdvTreeEDSsub(searchPath1, EnumEDSImportType.WindLDRRegistered);

                // 開いているノードを再現
                for (int j = 0; j < openNodes.Count(); j++)
                {
                    string openNodeName = openNodes[j];
                    for (int i = 0; i < this.advTreeEDS.Nodes[0].Nodes.Count; i++)
                    {
                        if (openNodeName == this.advTreeEDS.Nodes[0].Nodes[i].Text)
                        {
                            this.advTreeEDS.Nodes[0].Nodes[i].Expand();
                            break;
                        }
                    }
                }

                // An empty keyString means only refresh the tree; the rest of the method selects a
                // file node.
                if (string.IsNullOrEmpty(keyString))
                {
                    return;
                }

                // Scans every product node under every vendor and selects the first one whose
                // tuple file name equals keyString.
                for (int i = 0; i < this.advTreeEDS.Nodes[0].Nodes.Count; i++)
                {
                    for (int j = 0; j < this.advTreeEDS.Nodes[0].Nodes[i].Nodes.Count; j++)
                    {
                        var node = this.advTreeEDS.Nodes[0].Nodes[i].Nodes[j];

                        var key = node.Tag as Tuple<string, EnumEDSImportType>;
                        if (key == null)
                        {
                            continue;
                        }
                        if (key.Item1 == keyString)
                        {
                            this.advTreeEDS.SelectedNode = this.advTreeEDS.Nodes[0].Nodes[i].Nodes[j];
                            return;
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                this.advTreeEDS.ResumeLayout();
            }
        }
        #endregion

        /// <summary>
        /// Adds a new scan-list target built from the given EDS data, passing empty strings for
        /// both extra arguments. Always returns true.
        /// </summary>
        protected bool SetEDSDataToTargetSetting(EDSDATA edsData)
        {
            NewTreeDataForScanList(edsData, string.Empty, string.Empty);
            return true;
        }

        /// <summary>
        /// Adds the EDS-based adapter or connection under the node currently selected in the object
        /// tree. It reads the last scan entry first, so it needs a non-empty scan list. Always
        /// returns true.
        /// </summary>
        protected bool SetEDSDataToConnection(EDSDATA edsData)
        {
            var scans = this.etherNetIPScanList[(this.etherNetIPScanList.Count - 1)].ConList;

            NewTreeDataForAdapterOrConnection(this.advTreeEthernetObj.SelectedNode, edsData);

            return true;
        }

        private void EtherNetIPSettingDialog_Load(object sender, EventArgs e)
        {
            #region [言語切替メッセージ展開]
            // Each tab text is looked up from the language resources by key; the second argument
            // is the English text used as the default.
            this.tabItem_Setting.Text = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_TAB_0", "EtherNet/IP Setting");
            this.tabItem_ConPointList.Text = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_CONNECTION_POINT_SETTING_LIST_TAB_0", "Connection Point List");
            this.tabItem_ConPoint.Text = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_CONNECTION_POINT_SETTING_TAB_0", "Connection Point Setting");
            this.tabItem_ConSettingList.Text = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_CONNECTION_SETTING_LIST_0", "Connection Setting List");
            this.tabItem_TargetSettings.Text = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_TARGET_SETTING_0", "Target Setting");
            this.tabItem_ConSetting.Text = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_CONNECTION_SETTING_0", "Connection Setting");

            this.listViewCheckResult.HeaderStyle = ColumnHeaderStyle.None;
            #endregion

            //ListBox（左部分）の「Connection Point List」「ScanList」クリック時のイベント作成
            uctrlENIPConnectionPointList.changeTree += new UctrlENIPConnectionPointList.ChangeTreeEventHandler(SelectChangeScanListTree);
            // Both list controls raise changeTree into the same handler, so clicking an entry in
            // either list moves the object tree selection.
            uctrlENIPConSettingList.changeTree += new UctrlENIPConSettingList.ChangeTreeEventHandler(SelectChangeScanListTree);

            //#####「EDSFileData」情報を更新#####
            //EDSFileManagerInfo(vendercode,Tag情報)を読み込む。

            //EDSFileManagerInfo.xmlが無い もしくはエラー→EDSFileManagerInfo.xmlを作り直す
            bool isError = false;
            // A missing or unreadable EDS app info file is rebuilt from the registered EDS folder.
            // Both cases set isError, so they take the same rebuild path below.
            if (!this.edsAppInfoManager.IsExistedAppInfoFile())
            {
                isError = true;
                EtherNetIPManager.Instance.ActAddErrorLog("The Info file(EDSFileManagerInfo.xml) does not exist.", string.Empty);
            }
            else
            {
                if (!this.edsAppInfoManager.LoadXML())
                {
                    isError = true;
                    EtherNetIPManager.Instance.ActAddErrorLog("Failed to read the Info file(EDSFileManagerInfo.xml).", string.Empty);
                }
            }

            if (isError)
            {
                //EDSFileManagerInfo.xmlを作り直す
                if (!this.ReCreateEDSFileInfoXMLfile())
                {
                    EtherNetIPManager.Instance.ActAddErrorLog("Failed to create EDSFileManagerInfo.xml.", string.Empty);
                }
            }

            // The delete-info file is only loaded when it exists. A missing or unreadable file is
            // not rebuilt; a read failure is only logged.
            if (this.edsDelInfoManager.IsExistedAppInfoFile())
            {
                if (!this.edsDelInfoManager.LoadXML())
                {
                    EtherNetIPManager.Instance.ActAddErrorLog("Failed to read the Info file(EDSDelInfo.xml).", string.Empty);
                }
            }

            //EDSProjectInfo
            bool isProjectError = false;
            // A missing project info file triggers a rebuild without a log entry. A file that
            // exists but fails to load is logged and then rebuilt.
            if (!this.edsProjectInfoManager.IsExistedAppInfoFile())
            {
                isProjectError = true;
            }
            else
            {
                if (!this.edsProjectInfoManager.LoadXML())
                {
                    isProjectError = true;
                    EtherNetIPManager.Instance.ActAddErrorLog("Failed to read the Info file(EDSProjectInfo.xml).", string.Empty);
                }
            }

            if (isProjectError)
            {
                if (ReCreateEDSProjectInfoXMLFile() == false)
                {
                    EtherNetIPManager.Instance.ActAddErrorLog("Failed to create EDSProjectInfo.xml.", string.Empty);
                }
            }
            #region [データロード]
            // Runs after the XML files are ready, so the object tree and editor controls are
            // filled before the EDS tree is built.
            this.LoadALLData();
            #endregion

            this.ActiveControl = advTreeEthernetObj;

            #region [EDS情報 ツリービュー作成]
            // Recreates the EDS tree with a single non-editable root tagged WindLDRRegistered. It
            // is placed at index 0, where UpdateAdvTreeEDS and UpdateAdvTreeEDSsub look for it.
            advTreeEDS.Nodes.Clear();
            Node n = new Node();
            n.Text = EtherNetIPManager.Instance.FuncGetMLString("ETHERNET_IP_SETTING_EDS_EQUIPMENT_0", "EDS management");//EDS管理⇒デバイス情報
            n.Tooltip = n.Text;
            n.ImageExpanded = null;
            n.Editable = false;
            n.Tag = EnumEDSImportType.WindLDRRegistered;
            n.ContextMenu = this.contextMenuEDSImport;
            // ImageExpanded was set to null just above, so this always picks image index 1. That
            // index lies in the range the image cleanup keeps.
            n.ImageIndex = n.ImageExpanded == null ? 0x1 : 0x2;
            this.advTreeEDS.Nodes.Add(n);
            // Expands the root before the vendor nodes exist. The loop after the refresh then
            // collapses each vendor, so the tree opens with only its root expanded.
            this.advTreeEDS.ExpandAll();  //ツリー全体展開
            this.UpdateAdvTreeEDS(string.Empty);  //EDS情報更新

            //ツリーを閉じる
            foreach (Node folderVend in this.advTreeEDS.Nodes[0].Nodes)
            {
                folderVend.Collapse();  //ツリー全体を収める
            }
            #endregion
        }

        /// <summary>
        /// EDS情報ファイル再取り込み
        /// </summary>
        /// <returns></returns>
        private bool ReCreateEDSFileInfoXMLfile()
        {
            // Reimports the registered EDS files, ignoring the import result. The app info is then
            // rebuilt from scratch out of EDSDataManager's EDSData, keeping only entries whose key
            // says WindLDRRegistered. Each key is a (file name, import type) tuple. The return
            // value is only the result of saving the XML.
            EDSController.ImportEDSFilesFromAnyFolder(EnumEDSImportType.WindLDRRegistered, false);

            var editEDSData = EDSDataManager.Instance.EDSData;

            this.edsAppInfoManager.AllClearAppInfo();

            foreach (var edsData in editEDSData)
            {
                if (edsData.Key.Item2 == EnumEDSImportType.WindLDRRegistered)
                {
                    string fileName = edsData.Key.Item1;
                    EDSDATA tempInfo = edsData.Value;
                    this.edsAppInfoManager.AddAppInfo(fileName, new EDSAppInfo(tempInfo.VendName, tempInfo.VendCode, tempInfo.ProdName, tempInfo.Revision, tempInfo.IconContents));
                }
            }

            return this.edsAppInfoManager.SaveXML();
        }

        /// <summary>
        /// EDS情報ファイル新規取り込み
        /// </summary>
        /// <returns></returns>
        private bool ReCreateEDSProjectInfoXMLFile()
        {
            //WindLD標準EDSフォルダから取り込み
            if (EDSController.ImportEDSFilesFromAnyFolder(EnumEDSImportType.ProjectRegistered, false) != EnumEDSExitCode.NOERROR)
            {
                EtherNetIPManager.Instance.ActAddErrorLog("Failed to call 'ImportEDSFilesFromAnyFolder'.", string.Empty);
                return false;
            }


            return CreateEDSProjectInfoXMLFile();
        }
        /// <summary>
        /// Adds a project info entry for each ProjectRegistered entry in EDSDataManager, without
        /// clearing existing entries first. A failed save is only logged, so this method always
        /// returns true.
        /// </summary>
        private bool CreateEDSProjectInfoXMLFile()
        {
            var keys = EDSDataManager.Instance.EDSData;
            foreach (var edsData in keys)
            {
                if (edsData.Key.Item2 == EnumEDSImportType.ProjectRegistered)
                {
                    string fileName = edsData.Key.Item1;
                    EDSDATA edsd = edsData.Value;
                    AddProjectInfo(fileName, edsd);
                }
            }
            if (this.edsProjectInfoManager.SaveXML() == false)
            {
                string message = string.Format("Failed to the save XML of 'UpdateEDSProjectInfoManager' method.");
                EtherNetIPManager.Instance.ActAddErrorLog(message, string.Empty);
            }
            return true;
        }

        /// <summary>
        /// EDS情報ファイルへの取り込みを行う
        /// </summary>
        /// <param name="edsFileName"></param>
        /// <param name="edsData"></param>
        /// <returns></returns>
        private bool AddProjectInfo(string edsFileName, EDSDATA edsData)
        {
            // The project info keeps only the connection names, in the order of the EDS connection
            // manager list. An EDS file with no connections gets an empty name list.
            var nameList = new System.Collections.Generic.List<string>();
            foreach (var con in edsData.ConnectionManagerList)
            {
                nameList.Add(con.ConnectionName);
            }

            this.edsProjectInfoManager.AddProjectInfo(edsFileName, new EDSProjectInfo(nameList));

            return true;
        }
        /// <summary>
        /// Disposes every image above index 1 and then clears the whole list. The first two images
        /// are removed from the list but not disposed here.
        /// </summary>
        private void EtherNetIPSettingDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            for (int i = imageListEDS.Images.Count - 1; i > 1; i--)
            {
                if (this.imageListEDS.Images[i] != null)
                {
                    this.imageListEDS.Images[i].Dispose();
                }
            }
            this.imageListEDS.Images.Clear();
        }
        private void LoadALLData()
        {
            // After the object tree is built, the first node is selected only when the tree has
            // nodes and none is selected. That selection is what hands the base data and
            // connection point list to their editor controls.
            this.CreateEtherNetIPObjTree(EtherNetIP_ObjType.None);
            //指定ノードが無い場合は一番最初のツリーを選択する。
            if ((advTreeEthernetObj.Nodes.Count != 0)
                && (advTreeEthernetObj.SelectedNodes.Count == 0))
            {
                advTreeEthernetObj.SelectedNode = advTreeEthernetObj.Nodes[0];
                List<EtherNetIPDevice> devices;
                // The allocated size and the device list come back together through the out
                // parameter, and both are given to the base setting control.
                uint allocatedSize = this.GetAllocetedDeviceSize(out devices);

                // The base data and the connection point list are passed by ref, so the controls
                // work on the dialog's own fields that InitEtherNetIPDialog returns.
                this.uctrlENIPBaseSetting.Property(ref this.etherNetIPDataBase);
                this.uctrlENIPBaseSetting.SetData(allocatedSize, devices);
                this.uctrlENIPConnectionPointList.Property(ref this.etherNetIPConnectionPointList);
                this.uctrlENIPConnectionPointList.SetData();
            }

            this.SelectChangeTab();
            this.advTreeEthernetObj.ExpandAll();
            // Both button states are computed from the node selected after the tree is rebuilt.
            this.btnNew.Enabled = this.GetNewBtnState(this.advTreeEthernetObj.SelectedNode);
            this.btnDelete.Enabled = this.GetDeleteBtnState(this.advTreeEthernetObj.SelectedNode);
        }

        /// <summary>
        /// [新規]ボタンの有効・無効状態を判定する。
        /// </summary>
        /// <param name="selNode">選択ツリー構造体</param>
        /// <returns>有効・無効状態結果</returns>
        private bool GetNewBtnState(DevComponents.AdvTree.Node selNode)
        {
            if (selNode == null)
            {
                return false;
            }
            EtherNetIP_TreeInfo sTreeInfo = selNode.Tag as EtherNetIP_TreeInfo;
            if (sTreeInfo == null)
            {
                return false;
            }
            if (sTreeInfo.objectType == EtherNetIP_ObjType.None)
            {
                return false;
            }

            // ConnectionList and Tag nodes are both checked against the number of connection
            // points, compared to TAG_LIST_MAX.
            if ((sTreeInfo.objectType == EtherNetIP_ObjType.ConnectionList)
                || (sTreeInfo.objectType == EtherNetIP_ObjType.Tag))
            {
                if (this.etherNetIPConnectionPointList.Count() >= this.TAG_LIST_MAX)
                {
                    return false;
                }
            }
            else if (sTreeInfo.objectType == EtherNetIP_ObjType.ScanList)
            {
                if (this.etherNetIPScanList.Count() >= this.SCAN_LIST_MAX)
                {
                    return false;
                }
            }
            else
            { 
                //スキャンリスト追加済み接続数の取得
                int conNum = this.etherNetIPScanList.Count();
                int targetCount = 0;
                for (int scanIndex = 0; scanIndex < conNum; scanIndex++)
                {
                    targetCount += this.etherNetIPScanList[scanIndex].ConList.Count;
                }
                if (targetCount >= CONNECTION_LIST_MAX)
                {
                    return false;
                }
            }

            return true;
        }

    }
}
