/*
 * Hosts the header strip of a cross-reference view: an editable device-address box, a read-only
 * allocation number and comment, up/down step buttons, a refresh button and a program-file combo,
 * all inside PanelHeader. Stepping and refresh take one of three routes. For the specific
 * protocols in the PLCDEVICE section they walk the keys of specificDeviceInfoDict by
 * specificActiveIndex. For an active device whose DeviceType matches one of two localized strings
 * they walk UnAllocatedTagList by IndexOfUnallocated, and otherwise they ask the active document
 * to step its operand. The routes end in DoDataExchange or in a CrossRefManager display call, with
 * the DocumentManager taken from CrossRefManager.Instance as the shared source. For the
 * ABNOTNATIVETAG format, hidden mirror boxes show converted text and feed edits back through two
 * DocumentManager callbacks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using DevComponents.Editors;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Common.Defines;
using TCE.ICore.Interfaces;
using TCE.ICore.EvtArgs;
using Data;
using Data.Core;
using TALVINIA.TCE.ExceptionManager.ErrorLogHandler;
using ErrorLogHandler = TALVINIA.TCE.ExceptionManager.ErrorLogHandler;
using Config;
using TCE.ICore.Data;

namespace CrossReference.Controls
{
    public partial class CRHeader : UserControl
    {
        /// <summary>
        /// Operand keys for the specific-protocol route. A key's position in the dictionary's
        /// enumeration order (read with Keys.ElementAt) is what specificActiveIndex points at, and
        /// null sends Up/Down to the general route.
        /// </summary>
        Dictionary<string, List<DeviceInfo>> specificDeviceInfoDict = null;
        /// <summary>
        /// Position of the shown operand among specificDeviceInfoDict's keys. Up/Down pass
        /// neighbouring positions to CrossRefManager without writing this field, while
        /// btnRefresh_Click recomputes it from the typed text.
        /// </summary>
        int specificActiveIndex = 0;
        #region Events
        public event Common.Defines.ErrorHandlerDelegate HeaderError;
        public event System.EventHandler<OperandEventArgs> OperandTypeChanged;
        public event EventHandler<EventArgs> ProgramFileChanged;
        /// <summary>
        /// Raised first in btnRefresh_Click, with the refresh button as sender, before any lookup
        /// is done.
        /// </summary>
        public event EventHandler<EventArgs> RefreshCRWMessage;
        /// <summary>
        /// Raised at the end of btnRefresh_Click, and only when a handler is attached.
        /// </summary>
        public event EventHandler<EventArgs> SelectCRWRow;
        #endregion

        #region Variables
        /// <summary>
        /// List walked by Up/Down when the active device is unallocated or out of range;
        /// IndexOfUnallocated is the cursor into it. Both are set together by
        /// SetUnAllocatedTagList.
        /// </summary>
        List<IDevice> UnAllocatedTagList = null;
        /// <summary>
        /// Last device property found by ResetDeviceAddress for the resolved address; null there
        /// means the text is rolled back.
        /// </summary>
        IDeviceProperty newdevprop = null;
        int IndexOfUnallocated = 0;
        /// <summary>
        /// Program files for the normal view. The editor list below fills the same combo, so
        /// whichever setter ran last decides the items.
        /// </summary>
        List<string> programFiles;
        private List<string> programFilesEditor;
        /// <summary>
        /// Operand text captured when OperandText gains focus. Leave and ResetDeviceAddress write
        /// it back when the typed address cannot be resolved.
        /// </summary>
        private string allocatioNo;
        /// <summary>
        /// Written only through AssocDevProps and cleared by ClearData and ClearEditorData.
        /// </summary>
        private Dictionary<string, IDeviceProperty> devProps = null;
        /// <summary>
        /// Set in the constructor and set to null by ClearData(true) and ClearEditorData. Nearly
        /// every handler reads ActiveDocument through it.
        /// </summary>
        private DocumentManager docMgr = null;
        public XmlNode ActiveNode;
        #endregion

        #region Ctor
        /// <summary>
        /// InitializeComponent must run first, because the combo subscribed below does not exist
        /// before it.
        /// </summary>
        public CRHeader()
        {
            InitializeComponent();

            // SelectionChangeCommitted fires only for user commits, not for SelectedIndex set in
            // code, which is why the Fill methods call this handler themselves.
            ProgramFileCombo.SelectionChangeCommitted += new EventHandler(ProgramFileCombo_SelectionChangeCommitted);
            this.DocMgr = CrossRefManager.Instance.DocMgr;
        }
        #endregion ~Ctor

        #region Properties

        /// <summary>
        /// The getter is private, so outside code can only hand in the dictionary, not read it
        /// back.
        /// </summary>
        public Dictionary<string, IDeviceProperty> AssocDevProps
        {
            private get { return devProps; }
            set { devProps = value; }
        }

        /// <summary>
        /// Assigning a list repopulates the combo. When the list is not empty this selects the
        /// first file and raises ProgramFileChanged once.
        /// </summary>
        public List<string> ProgramFiles
        {
            get { return programFiles; }

            set
            {
                programFiles = value;
                FillProgramFileCombo();
            }
        }

        /// <summary>
        /// Same as ProgramFiles but for the editor list; both replace the items of the one shared
        /// combo.
        /// </summary>
        public List<string> ProgramFilesEditor
        {
            get { return programFilesEditor; }

            set
            {
                programFilesEditor = value;
                FillEditorProgramFileCombo();
            }
        }

        /// <summary>
        /// Reads and writes go through the combo's Text. Writing does not raise
        /// SelectionChangeCommitted, so ProgramFileChanged is not fired by this setter.
        /// </summary>
        public string ActiveProgramFile
        {
            get { return ProgramFileCombo.Text; }
            set { ProgramFileCombo.Text = value; }
        }

        /// <summary>
        /// Setting this raises OperandText_TextChanged, which refreshes the abOperandText mirror
        /// for the ABNOTNATIVETAG format.
        /// </summary>
        public string OprndText
        {
            get { return OperandText.Text; }
            set { OperandText.Text = value; }
        }

        /// <summary>
        /// Setting this raises AllocationText_TextChanged, which refreshes the abAllocationNoText
        /// mirror in the same way.
        /// </summary>
        public string AllocNoText
        {
            get { return AllocationText.Text; }
            set { AllocationText.Text = value; }
        }
        public string CmntText
        {
            get { return CommentText.Text; }
            set { CommentText.Text = value; }
        }

        private DocumentManager DocMgr
        {
            get { return docMgr; }
            set { docMgr = value; }

        }

        private string AllocatioNo
        {
            get { return allocatioNo; }
            set { allocatioNo = value; }
        }

        /// <summary>
        /// Passed on to every ShowCrefInfoForSpecificProtocol call so CrossRefManager can tell the
        /// editor copy of the header from the normal one.
        /// </summary>
        private Boolean isEditorControl = false;

        public Boolean IsEditorControl
        {
            get { return isEditorControl; }
            set { isEditorControl = value; }
        }
        /// <summary>
        /// When true, ClearData and ClearEditorData return without touching anything.
        /// </summary>
        private Boolean isLocked = false;
        public Boolean IsLocked
        {
            get { return isLocked; }
            set { isLocked = value; }
        }

        /// <summary>
        /// Null makes Up/Down take the general route even for the specific protocols. A non-null
        /// value makes btnRefresh_Click search its keys.
        /// </summary>
        public Dictionary<string, List<DeviceInfo>> SpecificDeviceInfoDict
        {
            get => specificDeviceInfoDict;
            set => specificDeviceInfoDict = value;
        }

        /// <summary>
        /// Has no range check here; the Up/Down handlers and btnRefresh_Click bound it themselves
        /// before use.
        /// </summary>
        public int SpecificActiveIndex
        {
            get => specificActiveIndex;
            set => specificActiveIndex = value;
        }

        #region Methods


        /// <summary>
        /// A null list returns before the combo is cleared, so the old items stay. Otherwise the
        /// items are replaced in list order, and a non-empty list selects index 0 and notifies
        /// listeners. For example, ["A", "B"] leaves "A" selected and raises ProgramFileChanged
        /// once.
        /// </summary>
        private void FillProgramFileCombo()
        {
            if (ProgramFiles == null) return;

            ProgramFileCombo.Items.Clear();
            foreach (string item in programFiles)
            {
                ProgramFileCombo.Items.Add(item);
            }

            if (ProgramFileCombo.Items.Count > 0)
            {
                ProgramFileCombo.SelectedIndex = 0;
                // Called directly because setting SelectedIndex in code does not raise
                // SelectionChangeCommitted.
                ProgramFileCombo_SelectionChangeCommitted(ProgramFileCombo, new EventArgs());
            }
        }

        /// <summary>
        /// Same steps as FillProgramFileCombo, but reads programFilesEditor.
        /// </summary>
        private void FillEditorProgramFileCombo()
        {
            if (programFilesEditor == null) return;

            ProgramFileCombo.Items.Clear();
            foreach (string item in programFilesEditor)
            {
                ProgramFileCombo.Items.Add(item);
            }

            if (ProgramFileCombo.Items.Count > 0)
            {
                ProgramFileCombo.SelectedIndex = 0;
                ProgramFileCombo_SelectionChangeCommitted(ProgramFileCombo, new EventArgs());
            }
        }

        /// <summary>
        /// Pushes a device into the header. A null argument means the document's active device,
        /// whose CRW information is shown before the text boxes are filled.
        /// </summary>
        public void DoDataExchange(Device dev)
        {
            if (dev == null) dev = DocMgr.ActiveDocument.ActiveDevice;

            //Refrsh CRW notes edit box.
            DocMgr.DisplayCRWInformation(dev);
            // The allocation number is written first, so the fallback two lines down reads the new
            // value. A device with allocation number "AL5" and an empty Tag shows "AL5" in the
            // address box.
            AllocNoText = dev.AllocationNo;
            OprndText = dev.Tag;
            if (string.IsNullOrEmpty(OprndText)) OprndText = AllocNoText;
            CmntText = dev.Comment;

        }

        /// <summary>
        /// Only direct children are toggled. The designer adds just PanelHeader to this control, so
        /// everything nested in it is affected through the panel.
        /// </summary>
        public void EnableControls(bool state)
        {
            foreach (Control ctrl in this.Controls)
                ctrl.Enabled = state;
        }

        /// <summary>
        /// Only HeaderDisplay.FromLDR changes anything here, by hiding the program-file row. Other
        /// values leave visibility as it is.
        /// </summary>
        public void Display(HeaderDisplay DispFor)
        {
            if (DispFor == HeaderDisplay.FromLDR)
            {
                ProgramFileLabel.Visible = false;
                ProgramFileCombo.Visible = false;
            }
        }

        private void Instance_RefreshUI()
        {
            try
            {
                // Errors from re-reading the localized strings are logged rather than thrown, so a
                // failed update does not stop the control from loading.
                Common.Multilang.ResourceManager.Instance.UpdateStrings(this);
            }

            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        #endregion ~Methods

        #endregion ~Properties

        #region Events
        /// <summary>
        /// Applies localized text once, when the control first loads.
        /// </summary>
        private void CRHeader_Load(object sender, EventArgs e)
        {
            try
            {

                Instance_RefreshUI();
            }

            catch (Exception ex)
            {

                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Down moves forward through specificDeviceInfoDict but backward through
        /// UnAllocatedTagList, and asks for a Decrement on the general route. Each route stops at
        /// its end instead of wrapping, and errors are logged.
        /// </summary>
        private void DownButton_Click(object sender, EventArgs e)
        {
            try
            {
                if ((DocMgr.ActiveDocument.PrgFile.IsVelledexProtocol() ||
                        DocMgr.ActiveDocument.PrgFile.IsDRAVEVIOProtocol()) &&
                        DocMgr.ActiveDocument.PrgFile.Section == "PLCDEVICE" &&
                        specificDeviceInfoDict != null)
                {
                    // With three keys and specificActiveIndex 2, nextIndex is 3 and fails the
                    // check, so nothing changes on the last key.
                    int nextIndex = specificActiveIndex + 1;
                    if (nextIndex < specificDeviceInfoDict.Keys.Count)
                    {
                        string key = specificDeviceInfoDict.Keys.ElementAt(nextIndex);
                        // specificActiveIndex is not changed here; the new position is only handed
                        // to CrossRefManager along with the key.
                        CrossRefManager.Instance.ShowCrefInfoForSpecificProtocol(key,
                            specificDeviceInfoDict,
                            DocMgr.ActiveDocument.PrgFileName,
                            nextIndex, isEditorControl);

                        // Hides the child controls at positions 1 and 2 of CRMain after the
                        // specific-protocol display. This depends on CRMain's child order.
                        CrossRefManager.Instance.CRMain.Controls[1].Visible = false;
                        CrossRefManager.Instance.CRMain.Controls[2].Visible = false;
                    }
                }
                else
                {
                    Device dev = DocMgr.ActiveDocument.ActiveDevice;
                    // DeviceType is compared with localized resource strings, so this test follows
                    // the resource texts of the current language.
                    if (DocMgr.ActiveDocument.ActiveDevice.DeviceType == Common.Multilang.ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME") ||
                        DocMgr.ActiveDocument.ActiveDevice.DeviceType ==
                        Common.Multilang.ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE"))
                    {
                        if (UnAllocatedTagList != null)
                        {
                            // At index 0 the click does nothing; from index 2 it moves to 1 and
                            // loads that entry's device.
                            if (IndexOfUnallocated > 0)
                            {
                                IndexOfUnallocated = IndexOfUnallocated - 1;
                            }

                            else
                            {
                                return;
                            }
                            // The list entry's Key is used to fetch the document's own Device
                            // object, which is what DoDataExchange receives.
                            dev = (Device)DocMgr.ActiveDocument.Devices[UnAllocatedTagList[IndexOfUnallocated].Key];
                        }

                        else
                        {
                            // Without a list set through SetUnAllocatedTagList, an unallocated
                            // device cannot be stepped away from.
                            return;
                        }
                    }

                    else
                    {
                        dev = DocMgr.ActiveDocument.AdjustOperand(StepOperand.Decrement);
                    }
                    DoDataExchange(dev);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Depth-first search for a Device element whose first attribute equals TagName, ignoring
        /// case. Recursion continues only through nodes named Device, so other elements end the
        /// search on their branch. A node with no attributes throws at the index. When several
        /// descendants match, later ones in document order overwrite foundNode.
        /// </summary>
        private void FindNode(XmlNode node, string TagName, ref XmlNode foundNode)
        {
            if (node.Name == "Device")
            {
                if (node.Attributes[0].Value.ToUpperInvariant() == TagName.ToUpperInvariant())
                {
                    foundNode = node;
                    return;
                }
                else
                {
                    if (node.HasChildNodes)
                    {
                        foreach (XmlNode itemNode in node.ChildNodes)
                            FindNode(itemNode, TagName, ref foundNode);
                    }
                }
            }
        }

        /// <summary>
        /// Sets lastNode to the last childless Device in document order under node, descending into
        /// Device children that have children. For A with Device children B (leaf) and C (holding
        /// leaf D), B is set first and then replaced by D. The fallback below applies only if
        /// lastNode came in as null and nothing was found.
        /// </summary>
        private void GetLastChild(XmlNode node, ref XmlNode lastNode)
        {
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.Name == "Device")
                {
                    if (childNode.HasChildNodes)
                        GetLastChild(childNode, ref lastNode);
                    else
                        lastNode = childNode;
                }
            }

            // 가장 마지막 child 가 없는 Device 노드인 경우
            if (lastNode == null)
                lastNode = node;
        }

        /// <summary>
        /// Returns the node one step before (Up) or after a given node in a walk over the Device
        /// tree, refusing to step into or out of a "Scope" parent. It returns null when no such
        /// neighbour exists.
        /// </summary>
        private XmlNode CheckIfHasParent(XmlNode node, bool Up)
        {
            if (Up == true)
            {
                XmlNode lastNode = null;

                // A previous sibling with children leads to the last childless Device inside it,
                // except for a CrossReference sibling, which sends the walk up to the parent.
                if (node.PreviousSibling != null && node.PreviousSibling.HasChildNodes &&
                   node.PreviousSibling.ParentNode.Name != "Scope")
                {
                    if (node.PreviousSibling.Name == "CrossReference") return node.ParentNode;
                    GetLastChild(node.PreviousSibling, ref lastNode);
                }
                // 이전 노드에 Device 가 없으면 이전 노드 또는 부모 노드를 return
                else if (node.PreviousSibling == null && node.ParentNode != null &&
                    node.ParentNode.Name != "Scope" && node.ParentNode.Name == "Device")
                {
                    // A first child under a Device steps back to that parent.
                    return node.ParentNode;
                }
                else if (node.PreviousSibling != null && node.PreviousSibling.ParentNode.Name != "Scope")
                {
                    return node.PreviousSibling;
                }

                // Null when none of the branches above applied, and the last leaf found when the
                // first branch ran.
                return lastNode;
            }
            else
            {
                // Going forward, the first Device child comes before any sibling. A node whose
                // children are all non-Device returns its next sibling, which may be null.
                if (node.HasChildNodes)
                {
                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        if (childNode.Name == "Device")
                            return childNode;
                    }
                    return node.NextSibling;
                }
                else if (node.NextSibling != null && node.NextSibling.ParentNode != null &&
                    node.NextSibling.ParentNode.Name != "Scope")
                    return node.NextSibling;
                else if (node.NextSibling == null && node.ParentNode.NextSibling != null &&
                    node.ParentNode.NextSibling.Name != "Scope" && node.ParentNode.NextSibling.ParentNode != null &&
                    node.ParentNode.NextSibling.ParentNode.Name != "Scope")
                    return node.ParentNode.NextSibling;
                else
                    return null;
            }
        }

        /// <summary>
        /// Mirror of DownButton_Click: it moves backward through specificDeviceInfoDict and forward
        /// through UnAllocatedTagList, asks for an Increment on the general route, and stops at
        /// each end.
        /// </summary>
        private void UpButton_Click(object sender, EventArgs e)
        {
            try
            {
                if ((DocMgr.ActiveDocument.PrgFile.IsVelledexProtocol() ||
                        DocMgr.ActiveDocument.PrgFile.IsDRAVEVIOProtocol()) &&
                        DocMgr.ActiveDocument.PrgFile.Section == "PLCDEVICE" && specificDeviceInfoDict != null)
                {
                    // At position 0, preIndex is -1 and the click does nothing.
                    int preIndex = specificActiveIndex - 1;
                    if (preIndex >= 0)
                    {
                        string key = specificDeviceInfoDict.Keys.ElementAt(preIndex);
                        CrossRefManager.Instance.ShowCrefInfoForSpecificProtocol(key,
                            specificDeviceInfoDict,
                            DocMgr.ActiveDocument.PrgFileName,
                            preIndex, isEditorControl);

                        CrossRefManager.Instance.CRMain.Controls[1].Visible = false;
                        CrossRefManager.Instance.CRMain.Controls[2].Visible = false;
                    }
                }
                else
                {
                    Device dev = DocMgr.ActiveDocument.ActiveDevice;
                    if (DocMgr.ActiveDocument.ActiveDevice.DeviceType == Common.Multilang.ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME") ||
                        DocMgr.ActiveDocument.ActiveDevice.DeviceType ==
                        Common.Multilang.ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE"))
                    {
                        if (UnAllocatedTagList != null)
                        {
                            // With three entries, index 2 is the last one (Count - 1), so the
                            // click returns without moving.
                            if (IndexOfUnallocated < UnAllocatedTagList.Count - 1)
                            {
                                IndexOfUnallocated = IndexOfUnallocated + 1;
                            }

                            else
                            {
                                return;
                            }
                            dev = (Device)DocMgr.ActiveDocument.Devices[UnAllocatedTagList[IndexOfUnallocated].Key];
                        }

                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                    dev = DocMgr.ActiveDocument.AdjustOperand(StepOperand.Increment);
                    }
                    DoDataExchange(dev);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Walks previous siblings one by one, recursing once per sibling, and returns the first
        /// one for which SelectNodes with CONST.CROSSREFERENCE finds anything. It returns null if
        /// no earlier sibling qualifies.
        /// </summary>
        private XmlNode getPreNode(XmlNode activeNode)
        {
            XmlNode speventNode = null;
            XmlNode preNode = activeNode.PreviousSibling;
            if (preNode != null)
            {
                if (preNode.SelectNodes(CONST.CROSSREFERENCE).Count != 0)
                {
                    speventNode = preNode;
                }
                else
                {
                    speventNode = getPreNode(preNode);
                }
            }

            return speventNode;
        }

        /// <summary>
        /// Same as getPreNode but walks forward through NextSibling.
        /// </summary>
        private XmlNode getNextNode(XmlNode activeNode)
        {
            XmlNode speventNode = null;
            XmlNode nextNode = activeNode.NextSibling;
            if (nextNode != null)
            {
                if (nextNode.SelectNodes(CONST.CROSSREFERENCE).Count != 0)
                {
                    speventNode = nextNode;
                }
                else
                {
                    speventNode = getNextNode(nextNode);
                }
            }
            return speventNode;
        }

        private void OperandText_Validated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Re-resolves the typed operand and redisplays it. In the PLCDEVICE section of the four
        /// specific formats this happens by key position in specificDeviceInfoDict, and otherwise
        /// through the active document. SelectCRWRow is raised last.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                RefreshCRWMessage((ButtonX)sender, e);
                if ((DocMgr.ActiveDocument.PrgFile.IsABNativeTag() ||
                        DocMgr.ActiveDocument.PrgFile.IsABMicro800ControllerTag() ||
                        DocMgr.ActiveDocument.PrgFile.IsVelledexProtocol() ||
                        DocMgr.ActiveDocument.PrgFile.IsDRAVEVIOProtocol()) &&
                        DocMgr.ActiveDocument.PrgFile.Section == "PLCDEVICE")
                {
                    if (specificDeviceInfoDict != null)
                    {
                        if (DocMgr.ActiveDocument.PrgFile.IsDRAVEVIOProtocol() && DocMgr.ActiveDocument.DRAVEVIOInfo != null)
                        {
                            // An DRAVEVIO operand with more than two dot-separated parts is rebuilt
                            // from its first three parts. If the first part is an application name
                            // from ConfigureApplication, it is swapped for that entry's key.
                            // Example: "App1.Prog.Var.Bit" with entry {K1, "App1"} becomes
                            // "K1.Prog.Var". With two parts or fewer, specificActiveIndex keeps
                            // its previous value.
                            var splits = OperandText.Text.Split(new char[] { '.' });

                            if(splits.Length > 2)
                            {
                                var appName = splits[0];

                                // if user typed her/himself
                                foreach(var config in DocMgr.ActiveDocument.DRAVEVIOInfo.ConfigureApplication)
                                {
                                    // Application names match exactly and case-sensitively; the
                                    // first matching entry wins because of the break.
                                    if(config.Value == appName)
                                    {
                                        splits[0] = config.Key.ToString();
                                        break;
                                    }
                                }

                                var operand = (splits[0] + "." + splits[1] + "." + splits[2]);
                                OperandText.Text = operand;

                                // A rebuilt operand that is not a key gives -1, and the range
                                // check below then skips the display.
                                specificActiveIndex = specificDeviceInfoDict.Select(data => data.Key).ToList().IndexOf(operand);
                            }
                        }
                        else
                        {
                            // List.IndexOf compares strings exactly and case-sensitively, so
                            // "ab.x" does not find the key "AB.X" and yields -1.
                            specificActiveIndex = specificDeviceInfoDict.Select(data => data.Key).ToList().IndexOf(OperandText.Text);
                        }

                        // The lower bound filters the -1 from a failed search. The upper bound
                        // keeps ElementAt-style positions inside the current key count.
                        if (specificActiveIndex >= 0 &&
                            specificActiveIndex < specificDeviceInfoDict.Keys.Count)
                        {
                            CrossRefManager.Instance.ShowCrefInfoForSpecificProtocol(OperandText.Text,
                                                                                        specificDeviceInfoDict,
                                                                                        DocMgr.ActiveDocument.PrgFileName, specificActiveIndex,
                                                                                        isEditorControl);
                        }
                    }
                    else
                    {
                        // Without a dictionary the typed text is passed with a null dictionary and
                        // position 0.
                        CrossRefManager.Instance.ShowCrefInfoForSpecificProtocol(OperandText.Text,
                                                                                    null,
                                                                                    DocMgr.ActiveDocument.PrgFileName, 0,
                                                                                    isEditorControl);
                    }
                }
                else
                {
                    Device dev = DocMgr.ActiveDocument.ActiveDevice;
                    if (DocMgr.ActiveDocument.ActiveDevice.DeviceType == Common.Multilang.ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME") ||
                        DocMgr.ActiveDocument.ActiveDevice.DeviceType ==
                        Common.Multilang.ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE"))
                    {
                        // An unallocated device is reloaded by its own key instead of being
                        // stepped, so it stays in place.
                        dev = (Device)docMgr.ActiveDocument.Devices[dev.Key];
                    }
                    else
                    {
                        // Current asks the document for the device at the present operand without
                        // moving.
                        dev = DocMgr.ActiveDocument.AdjustOperand(StepOperand.Current);
                        DocMgr.DisplayCRWInformation(dev);
                    }
                    DoDataExchange(dev);
                }
                if (SelectCRWRow != null)
                {
                    SelectCRWRow(sender, e);
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Forwards the change to ProgramFileChanged subscribers. It runs for user commits and for
        /// the direct calls made by the two Fill methods.
        /// </summary>
        private void ProgramFileCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                if (ProgramFileChanged != null)
                    ProgramFileChanged(sender, e);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// On leaving the address box, one host PLC name and the DRAVEVIO protocol in the PLCDEVICE
        /// section look the text up in the tag file. Every other case goes through
        /// RefreshDeviceData.
        /// </summary>
        private void OperandText_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((DocMgr.ActiveDocument.PrgFile.HostPLCName == "ROC Protocol" ||
                        DocMgr.ActiveDocument.PrgFile.IsDRAVEVIOProtocol()) &&
                        DocMgr.ActiveDocument.PrgFile.Section == "PLCDEVICE")
                {
                    XmlDocument xDoc = new XmlDocument();
                    // With no resolver, loading does not fetch external DTDs or entities
                    // referenced by the file.
                    xDoc.XmlResolver = null;
                    xDoc.Load(CrossRefManager.Instance.WorkingPath + System.IO.Path.DirectorySeparatorChar + DocMgr.ActiveDocument.PrgFile.TagFileName); //Crw file
                    // GetElementsByTagName returns Device elements at every depth, and FindNode
                    // also recurses, so nested Devices can be visited more than once. The first
                    // hit ends the handler.
                    foreach (XmlNode siteNode in xDoc.GetElementsByTagName("Device"))
                    {
                        XmlNode foundNode = null;
                        FindNode(siteNode, OperandText.Text, ref foundNode);
                        if (foundNode != null)
                        {
                            CrossRefManager.Instance.ShowCrefInfoForABTag(foundNode, DocMgr.ActiveDocument.PrgFileName);
                            return;
                        }
                    }
                    // No Device matched, so the text captured on Enter comes back.
                    OperandText.Text = AllocatioNo;
                }
                else
                {
                    RefreshDeviceData();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Turns the typed text into a real device address. It tries the device property for the
        /// upper-cased text, then an allocation-number lookup. On success it makes that address
        /// active and refreshes the cross reference; on failure it shows an error and restores the
        /// allocation number.
        /// </summary>
        private void RefreshDeviceData()
        {
            string RealAddress = string.Empty;
            if (DocMgr.ActiveDocument.ActiveDevice.DeviceType == Common.Multilang.ResourceManager.Instance.GetString("UNALLOCATED_TAG_NAME") ||
                DocMgr.ActiveDocument.ActiveDevice.DeviceType ==
                Common.Multilang.ResourceManager.Instance.GetString("INVALID_OUT_OF_OPERAND_RANGE"))
            {
                if (UnAllocatedTagList != null)
                {
                    // Every entry whose Key or Tag equals the text exactly is pushed through
                    // DoDataExchange, so with duplicates the last match is what stays shown.
                    for (int i = 0; i <= UnAllocatedTagList.Count - 1; i++)
                    {
                        IDevice dev = UnAllocatedTagList[i];
                        if (dev.Key == OperandText.Text || dev.Tag == OperandText.Text)
                        {
                            DoDataExchange((Device)dev);
                        }
                    }
                }

                // The refresh and return happen whether or not an entry matched, so unallocated
                // devices never reach the address lookup below.
                CrossRefManager.Instance.CRMain.RefreshCrossReference();
                return;
            }

            IDeviceProperty value = DocMgr.GetDeviceProperty(DocMgr.ActiveDocument, OperandText.Text.ToUpperInvariant(),
                DeviceAddressFormatType.INPUT_FORMAT);

            // The text is not a recognised address, so it is treated as an allocation-number
            // lookup key and that number's property is fetched.
            if (value == null) // Try to get allocation no
            {
                string AllocNumber = DocMgr.GetAllocationNoFor(OperandText.Text, false);

                if (!string.IsNullOrEmpty(AllocNumber))
                {
                    RealAddress = AllocNumber;

                    value = DocMgr.GetDeviceProperty(DocMgr.ActiveDocument, RealAddress,
                    DeviceAddressFormatType.INPUT_FORMAT);
                }
            }
            else
            {
                // If the property's Symbol does not prefix the upper-cased text, RealAddress stays
                // empty and the allocation-number lookup below is tried instead.
                if (OperandText.Text.ToUpperInvariant().StartsWith(value.Symbol))
                    RealAddress = DocMgr.GetCorrectDeviceAddress(OperandText.Text,
                        value,
                        true);
            }

            if (string.IsNullOrEmpty(RealAddress))
            {
                RealAddress = DocMgr.GetAllocationNoFor(OperandText.Text, false);
                if (string.IsNullOrEmpty(RealAddress))
                {
                    // The two message texts differ by DocMgr.IsTCEForWNV4. The plain variant
                    // appends the rejected text.
                    if (DocMgr.IsTCEForWNV4)
                    {
                        MessageBox.Show(Common.Multilang.ResourceManager.Instance.GetString("INVALID_DEVICE_ADDRESS_OR_BIT_0"),
                            Common.Multilang.ResourceManager.Instance.GetString("TAG_COMMENT_EDITOR_0"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(Common.Multilang.ResourceManager.Instance.GetString("INVALID_ALLOCATION_NO_0")
                        + " " + this.OperandText.Text, Common.Multilang.ResourceManager.Instance.GetString("TAG_COMMENT_EDITOR_0"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Restores the allocation number currently shown, not the text captured on
                    // Enter.
                    OperandText.Text = AllocNoText;
                    return;
                }
            }

            // Writing the text raises TextChanged, so the mirror box follows before the device is
            // re-activated.
            OperandText.Text = RealAddress;
            ResetDeviceAddress();

            CrossRefManager.Instance.CRMain.RefreshCrossReference();
        }

        /// <summary>
        /// Re-activates the device named by OperandText. The text is used as-is, not upper-cased;
        /// when no property is found, the text captured on Enter is restored.
        /// </summary>
        private void ResetDeviceAddress()
        {
            newdevprop = DocMgr.GetDeviceProperty(DocMgr.ActiveDocument, OperandText.Text, DeviceAddressFormatType.INPUT_FORMAT);
            if (newdevprop == null)
            {
                OprndText = AllocatioNo;
            }
            else
            {
                Device dev;
                // The active device is set first, and AdjustOperand(Current) is then asked for the
                // device whose data fills the header.
                CrossRefManager.Instance.DocMgr.ActiveDocument.SetActiveDevice(OperandText.Text);
                dev = DocMgr.ActiveDocument.AdjustOperand(StepOperand.Current);
                DoDataExchange(dev);
            }
        }

        /// <summary>
        /// Snapshot used to undo an edit that does not resolve.
        /// </summary>
        private void OperandText_Enter(object sender, EventArgs e)
        {
            try
            {
                AllocatioNo = OperandText.Text;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// For every format except ABNATIVETAG, Return resolves the typed address, and the arrow
        /// keys act like the step buttons. Handled stops the box from processing the arrow itself.
        /// </summary>
        private void OperandText_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (DocMgr.ActiveDocument.PrgFile.DeviceFormat != DeviceAddressFormat.ABNATIVETAG)
                {
                    switch (e.KeyData)
                    {
                        case Keys.Return:
                            RefreshDeviceData();

                            break;

                        case Keys.Down:
                            {
                                DownButton_Click(DownButton, new EventArgs());
                                e.Handled = true;
                            }
                            break;
                        case Keys.Up:
                            {
                                UpButton_Click(UpButton, new EventArgs());
                                e.Handled = true;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }

        }

        private void OperandText_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the abOperandText mirror in step with every change to the address text.
                ChangeToABFormatDevice(abOperandText, this.OperandText.Text);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void AllocationText_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ChangeToABFormatDevice(this.abAllocationNoText, this.AllocationText.Text);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Writes the converted form of the string into the given box, but only for the
        /// ABNOTNATIVETAG format when the conversion callback is set. An empty conversion falls
        /// back to the raw string, and in other formats the box is untouched. Errors go to
        /// Common.Logger, not to the error log list.
        /// </summary>
        private void ChangeToABFormatDevice(TextBox textBox, String talviniaDeviceStr)
        {
            try
            {
                if (docMgr.ActiveDocument != null && docMgr.ActiveDocument.PrgFile.DeviceFormat == DeviceAddressFormat.ABNOTNATIVETAG && docMgr.GetAllenBradleyFormatDeviceCallBack != null)
                {
                    String abDevice = docMgr.GetAllenBradleyFormatDeviceCallBack(docMgr.ActiveDocument, talviniaDeviceStr);
                    if (!String.IsNullOrEmpty(abDevice))
                    {
                        textBox.Text = abDevice;
                    } else
                    {
                        textBox.Text = talviniaDeviceStr;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Logger.Default.Log(ex);
            }
        }

        /// <summary>
        /// Chooses which boxes are visible whenever the panel's visibility flips. It then sets up
        /// the layout for native tag formats (a tag-name label, a read-only box and no stepping) or
        /// for device addresses.
        /// </summary>
        private void PanelHeader_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (PanelHeader.Visible)
                {
                    if (docMgr.ActiveDocument != null && docMgr.ActiveDocument.PrgFile.DeviceFormat == DeviceAddressFormat.ABNOTNATIVETAG && docMgr.GetAllenBradleyFormatDeviceCallBack != null)
                    {
                        this.abOperandText.Visible = true;
                        this.abAllocationNoText.Visible = true;
                        this.OperandText.Visible = false;
                        this.AllocationText.Visible = false;
                        // Removing before adding keeps exactly one subscription, however often
                        // visibility changes; removing a handler that is not attached does
                        // nothing.
                        this.abOperandText.KeyDown -= this.abOperandText_KeyDown;
                        this.abOperandText.KeyDown += this.abOperandText_KeyDown;
                    } else
                    {
                        this.abOperandText.Visible = false;
                        this.abAllocationNoText.Visible = false;
                        this.OperandText.Visible = true;
                    }
                } else
                {
                    this.abOperandText.Visible = false;
                    this.abAllocationNoText.Visible = false;
                    this.OperandText.Visible = true;
                    this.AllocationText.Visible = true;
                }

                if (docMgr.ActiveDocument != null && (docMgr.ActiveDocument.PrgFile.IsABNativeTag() ||
                        docMgr.ActiveDocument.PrgFile.IsABMicro800ControllerTag()))
                {
                    // Narrows the label column from the designer's 105 to 80 for the shorter
                    // tag-name label.
                    this.tableLayoutPanel1.ColumnStyles[0].Width = 80;
                    OperandLabel.Text = Common.Multilang.ResourceManager.Instance.GetString("TAG_SETTINGS_TAG_NAME_0");
                    CommentLabel.Visible = false;
                    CommentText.Visible = false;
                    OperandText.ReadOnly = true;
                    OperandText.BackColor = AllocationText.BackColor;
                    // Detached so that leaving the read-only tag box does not run any address
                    // resolution.
                    OperandText.Leave -= OperandText_Leave;
                    UpButton.Visible = false;
                    DownButton.Visible = false;
                    AllocationText.Visible = false;
                    this.PanelHeader.Size = this.PanelHeader.Size;

                }
                else
                {
                    // Back to the designer's width for the device-address label.
                    this.tableLayoutPanel1.ColumnStyles[0].Width = 105;
                    OperandLabel.Text = Common.Multilang.ResourceManager.Instance.GetString("DEVICE_ADDRESS_0");
                    CommentLabel.Visible = true;
                    CommentText.Visible = true;
                    OperandText.ReadOnly = false;
                    OperandText.BackColor = System.Drawing.Color.White;
                    // 여러번 등록이 될 수 있으니... 한번 해제 후 등록 한다.
                    OperandText.Leave -= OperandText_Leave;
                    OperandText.Leave += OperandText_Leave;
                    UpButton.Visible = true;
                    DownButton.Visible = true;

                }

            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Converts the edited mirror text back through GetTALVINIAFormatDeviceCallBack, falling
        /// back to the raw text, and then replays the key on OperandText's handler. Because it runs
        /// on KeyDown, the converted text is the content before the pressed key takes effect.
        /// </summary>
        private void abOperandText_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (docMgr.ActiveDocument != null && docMgr.ActiveDocument.PrgFile.DeviceFormat == DeviceAddressFormat.ABNOTNATIVETAG && docMgr.GetAllenBradleyFormatDeviceCallBack != null)
                {
                    // Unhooked while writing, so the converted value is not sent back through the
                    // mirror and written over the text being edited.
                    this.OperandText.TextChanged -= OperandText_TextChanged;
                    String talviniaDevice = docMgr.GetTALVINIAFormatDeviceCallBack(docMgr.ActiveDocument, this.abOperandText.Text);
                    if (!String.IsNullOrEmpty(talviniaDevice))
                    {
                        this.OperandText.Text = talviniaDevice;
                    } else
                    {
                        this.OperandText.Text = this.abOperandText.Text;
                    }
                    this.OperandText.TextChanged += OperandText_TextChanged;
                    OperandText_KeyDown(sender, e);
                }

            }
            catch (Exception ex)
            {
                ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }
        /// <summary>
        /// Stores the caller's list and starting cursor without copying or checking the range.
        /// Up/Down later move the cursor from this index.
        /// </summary>
        internal void SetUnAllocatedTagList(List<IDevice> unAllocatedTagList, int index)
        {
            this.UnAllocatedTagList = unAllocatedTagList;
            IndexOfUnallocated = index;
        }

        #endregion ~Events

        /// <summary>
        /// Unless IsLocked is set, empties the editor program-file list in place (the caller's list
        /// object), clears the DocumentManager's editor state, drops all event subscribers and
        /// releases the DocumentManager.
        /// </summary>
        public void ClearEditorData()
        {
            if (!isLocked)
            {
                if (ProgramFilesEditor != null)
                {
                    ProgramFilesEditor.Clear();
                }
                docMgr.ClearEditor();
                docMgr.ClearEditorData();
                AssocDevProps = null;
                HeaderError = null;
                OperandTypeChanged = null;
                ProgramFileChanged = null;
                RefreshCRWMessage = null;
                SelectCRWRow = null;
                DocMgr = null;
            }
        }
        /// <summary>
        /// Unless IsLocked is set, empties the caller's ProgramFiles list in place without touching
        /// the combo items. With clearAll false, the subscribers and the DocumentManager are kept
        /// so the control can be refilled.
        /// </summary>
        public void ClearData(bool clearAll = true)
        {
            if (!isLocked)
            {
                if (ProgramFiles != null)
                {
                    ProgramFiles.Clear();
                }
                AssocDevProps = null;
                if (clearAll)
                {
                    HeaderError = null;
                    OperandTypeChanged = null;
                    ProgramFileChanged = null;
                    RefreshCRWMessage = null;
                    SelectCRWRow = null;
                    DocMgr = null;
                }
            }
        }
        public void RefereshCrossReferenceWindow()
        {

        }


    }

}
