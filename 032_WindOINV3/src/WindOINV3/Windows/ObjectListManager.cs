/*
 * Shows the components of the active screen as rows in the object-list grid on the main form, and
 * keeps those rows in step as components are added, changed or deleted. The class is a lazily
 * created singleton bound to the main form. Each row stores the component's entity id, type and
 * top-level group name in hidden columns, and every lookup, update and delete finds its rows by
 * matching those cells. Rows are kept in three regions: plain shapes first, then drawings that
 * belong to part objects, then part objects appended at the end. shapeCount and partDrawCount
 * track the sizes of the first two regions. Methods that change rows detach the grid's
 * SelectionChanged handler while they work and attach it again afterwards, so their own selection
 * changes do not reach that handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.DeviceCommunication;
using WindLDRComponent = WindOINV3.Data.DataObjects.Component;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Data.DataObjects.Screen;
using System.Linq;

namespace WindOINV3.Windows
{
    public partial class ObjectListManager
    {
        #region Lay strings hien thi
        /// <summary>
        /// componentName is also read by GetComponentByIndex. Because of that, these fields carry
        /// text from one call to the next instead of belonging to a single row.
        /// </summary>
        private string componentName = string.Empty;
        private string comment = string.Empty;
        private string type = string.Empty;
        private string device = string.Empty;
        private string deviceComment = string.Empty;
        private string triggerType = string.Empty;
        private string triggerCondition = string.Empty;
        private string triggerComment = string.Empty;
        private string triggerTypeVisible = string.Empty;
        private string triggerConditionVisible = string.Empty;
        private string triggerCommentVisible = string.Empty;
        private string textId = string.Empty;
        private string text = string.Empty;
        private string display = string.Empty;
        private string input = string.Empty;
        private string layer = string.Empty;
        private string componentType = string.Empty;
        private string group = string.Empty;
        #endregion

        #region Properties
        /// <summary>
        /// Created on first access to Default and never replaced, so every caller shares one grid
        /// state.
        /// </summary>
        private static ObjectListManager instance;
        public static ObjectListManager Default
        {
            get
            {
                if (instance == null)
                {
                    instance = new ObjectListManager();
                }

                return instance;
            }
        }

        /// <summary>
        /// The configured columns with ITEM_NO always placed first. InitGridView rebuilds it each
        /// time the columns are recreated.
        /// </summary>
        private List<ObjectListDisplayItem> displayList;
        /// <summary>
        /// Number of rows in the shape and part-drawing regions combined. A plain shape is inserted
        /// at shapeCount - partDrawCount, and a part drawing is inserted at shapeCount.
        /// </summary>
        private int shapeCount;
        /// <summary>
        /// Number of part-drawing rows, which sit just below the plain shapes. Example: with
        /// shapeCount 3 and partDrawCount 1, rows 0 and 1 are plain shapes and row 2 is a part
        /// drawing. A new plain shape goes in at row 2 and pushes the part drawing down to row 3.
        /// </summary>
        private int partDrawCount;
        /// <summary>
        /// Defaults to the row-number column until a caller sets SelectedCol.
        /// </summary>
        ObjectListDisplayItem selectedCol = WindOINV3.CDC.ObjectListDisplayItem.ITEM_NO;
        #endregion

        /// <summary>
        /// Reached only through Default, and it binds to MainForm.Instance at that moment. The main
        /// form must therefore exist before Default is first read.
        /// </summary>
        private ObjectListManager()
        {
            mainForm = WINDLDR.MainForm.Instance;
            SubscribeEvents();
            GetInitialColumnWidth();
        }

        Timer myClick = new Timer();
        string oldTextId = string.Empty;
        MonitorDeviceData objectListMonitorDeviceData = new MonitorDeviceData();

        int entityId;
        eDataType compDataType;
        bool isRowSelected;
        Dictionary<string, MonitorCDC> objectListMonitorDevice;

        private bool startWithIni;
        private bool isUsingScroll;
        private bool isEditCompByProperty;
        private bool needRefresh;
        private bool isNeedResized;
        private int vScrollLoction;
        private int vScrollWidth;
        private bool outOfRowColumn;
        private string dragColName = string.Empty;
        private string dragDeviceName = string.Empty;
        /// <summary>
        /// Stored widths keyed by column. When the dictionary is not empty, InitColumn reads it
        /// with the indexer, so it must then hold an entry for every visible column.
        /// </summary>
        private Dictionary<ObjectListDisplayItem, int> columnWidth = new Dictionary<ObjectListDisplayItem, int>();

        #region Public Properties
        public WINDLDR.MainForm MainForm
        {
            get { return mainForm; }
            set { mainForm = value; }
        }

        public ObjectListDisplayItem SelectedCol
        {
            get { return this.selectedCol; }
            set { this.selectedCol = value; }
        }

        public bool IsEditCompByProperty
        {
            get { return isEditCompByProperty; }
            set { isEditCompByProperty = value; }
        }

        public bool NeedRefresh
        {
            get { return needRefresh; }
            set { needRefresh = value; }
        }

        public bool IsNeedResized
        {
            get { return isNeedResized; }
            set { isNeedResized = value; }
        }

        private WINDLDR.MainForm mainForm;
        /// <summary>
        /// These three read the checkbox state each time they are accessed, so the value is never
        /// cached.
        /// </summary>
        private bool ChkPart => mainForm.wnvObjectList1.chkPart.Checked;
        private bool ChkDrawing => mainForm.wnvObjectList1.chkDrawing.Checked;
        private bool ChkFrontLayer => mainForm.wnvObjectList1.chkFrontLayer.Checked;

        public bool StartWithIni
        {
            get { return startWithIni; }
            set { startWithIni = value; }
        }

        public bool IsUsingScroll
        {
            get { return isUsingScroll; }
            set { isUsingScroll = value; }
        }
        #endregion



        #region Initialize
        /// <summary>
        /// needDelCol true rebuilds the columns as well as the rows. False keeps the existing
        /// columns and only reloads the rows.
        /// </summary>
        public void Initialize(bool needDelCol = true)
        {
            // Detached while the grid is emptied and refilled, and attached again before the rows
            // are added.
            mainForm.wnvObjectList1.dataGridViewX.SelectionChanged -= ObjectListGridView_SelectionChanged;
            // The region counters must start at zero whenever the rows are cleared. Otherwise
            // AddRow would insert at indexes past the end of the grid.
            shapeCount = 0;
            partDrawCount = 0;
            if (needDelCol)
            {
                // The rows go with the columns, as on Windows, where removing the last column
                // removes them; Mono keeps them and paints their cells against no column.
                mainForm.wnvObjectList1.dataGridViewX.Rows.Clear();
                mainForm.wnvObjectList1.dataGridViewX.Columns.Clear();
                // Widths are loaded only when none are held, so widths changed during the session
                // survive a rebuild.
                if (columnWidth == null || columnWidth.Count == 0)
                {
                    GetInitialColumnWidth();
                }
                InitGridView();
            }
            else
            {
                // The columns stay, so only the row counters reset above have to match an empty
                // grid.
                mainForm.wnvObjectList1.dataGridViewX.Rows.Clear();
            }

            LostFocus(false, false);
            mainForm.wnvObjectList1.dataGridViewX.SelectionChanged += ObjectListGridView_SelectionChanged;
            // Adds a row for each top-level component. Groups add their members recursively
            // through AddRow.
            SetObjectListValue();

            // After the rows are rebuilt, the screen's current selection is applied to them so the
            // grid matches the canvas.
            if (WNVManager.Default.ActiveScreen != null)
            {
                RefreshSelectionFromScreen(WNVManager.Default.ActiveScreen.SelectedComponents.List);
            }

            MultiLanguage.Default.UpdateControlText(mainForm.wnvObjectList1);
            // The separator line is sized to the grid's current width.
            mainForm.wnvObjectList1.line.Size = new Size(mainForm.wnvObjectList1.dataGridViewX.Width, 1);
            mainForm.wnvObjectList1.dataGridViewX.ShowCellToolTips = true;
            mainForm.wnvObjectList1.Show();
            mainForm.wnvObjectList1.dataGridViewX.Refresh();
        }

        /// <summary>
        /// Does nothing when no screen is active, which leaves the grid empty.
        /// </summary>
        private void SetObjectListValue()
        {
            if (WNVManager.Default.ActiveScreen == null)
            {
                return;
            }

            // Only top-level components are listed here. Members of groups are reached through
            // AddGroup.
            List<IComponent> compList = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentList;
            for (int i = 0; i < compList.Count; i++)
            {
                IComponent comp = compList[i];
                AddRow(comp);
            }
        }

        /// <summary>
        /// ColumnWidthChanged is detached while columns are created, so the widths that InitColumn
        /// applies do not raise that event.
        /// </summary>
        private void InitGridView()
        {
            mainForm.wnvObjectList1.dataGridViewX.ColumnWidthChanged -= new System.Windows.Forms.DataGridViewColumnEventHandler(this.ObjectListGridView_ColumnWidthChanged);
            // The configured array is copied into a new list, so inserting ITEM_NO does not change
            // the stored options.
            displayList = new List<ObjectListDisplayItem>(WindOINV4OptionsCDC.Instance.WorkSpaceSetupCDC.ArrObjectListDisplayItem);
            displayList.Insert(0, ObjectListDisplayItem.ITEM_NO);

            InitChangableColumn();

            // The hidden columns hold the identity and state that lookups read back: entity id,
            // type, top-level group name, indent and similar flags. They are added after the
            // visible columns, so they never shift the visible order.
            InitColumn(ObjectListDisplayItem.ITEM_ENTITYID_INVISIBLE, ObjectListDisplayItem.ITEM_ENTITYID_INVISIBLE.ToString(), false);
            InitColumn(ObjectListDisplayItem.ITEM_TYPE_INVISIBLE, ObjectListDisplayItem.ITEM_TYPE_INVISIBLE.ToString(), false);
            InitColumn(ObjectListDisplayItem.ITEM_GROUP_INVISIBLE, ObjectListDisplayItem.ITEM_GROUP_INVISIBLE.ToString(), false);
            InitColumn(ObjectListDisplayItem.ITEM_INDENT_INVISIBLE, ObjectListDisplayItem.ITEM_INDENT_INVISIBLE.ToString(), false);
            InitColumn(ObjectListDisplayItem.Comment, ObjectListDisplayItem.Comment.ToString(), false);
            InitColumn(ObjectListDisplayItem.IsNew, ObjectListDisplayItem.IsNew.ToString(), false);
            InitColumn(ObjectListDisplayItem.IsSetText, ObjectListDisplayItem.IsSetText.ToString(), false);
            InitColumn(ObjectListDisplayItem.IsGroup, ObjectListDisplayItem.IsGroup.ToString(), false);
            InitColumn(ObjectListDisplayItem.ISMYHIDDEN, ObjectListDisplayItem.ISMYHIDDEN.ToString(), false);
            InitColumn(ObjectListDisplayItem.ISVISIBLE, ObjectListDisplayItem.ISVISIBLE.ToString(), false);
            InitColumn(ObjectListDisplayItem.OJLCDevAddressNo, ObjectListDisplayItem.OJLCDevAddressNo.ToString(), false);
            InitColumn(ObjectListDisplayItem.OJLCDevAddressBitPosition, ObjectListDisplayItem.OJLCDevAddressBitPosition.ToString(), false);
            // These columns are given explicit value types (bool, or eDataType for the data-type
            // column) instead of the default.
            mainForm.wnvObjectList1.dataGridViewX.Columns[ObjectListDisplayItem.OJLCDevAddressBitPosition.ToString()].ValueType = typeof(bool);
            InitColumn(ObjectListDisplayItem.OJLCDevAddressBitPositionIsSelected, ObjectListDisplayItem.OJLCDevAddressBitPositionIsSelected.ToString(), false);
            mainForm.wnvObjectList1.dataGridViewX.Columns[ObjectListDisplayItem.OJLCDevAddressBitPositionIsSelected.ToString()].ValueType = typeof(bool);
            InitColumn(ObjectListDisplayItem.ITEM_DATATYPE_INVISIBLE, ObjectListDisplayItem.ITEM_DATATYPE_INVISIBLE.ToString(), false);
            mainForm.wnvObjectList1.dataGridViewX.Columns[ObjectListDisplayItem.ITEM_DATATYPE_INVISIBLE.ToString()].ValueType = typeof(eDataType);

            mainForm.wnvObjectList1.dataGridViewX.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.ObjectListGridView_ColumnWidthChanged);
        }

        /// <summary>
        /// Rebuilds empty columns for the case where nothing should be listed. The stored widths
        /// are then saved again.
        /// </summary>
        public void ClearObjectList()
        {
            mainForm.wnvObjectList1.dataGridViewX.Columns.Clear();
            shapeCount = 0;
            partDrawCount = 0;
            InitGridView();
            // The second argument is true here, while Initialize and the row methods pass false.
            LostFocus(false, true);
            MultiLanguage.Default.UpdateControlText(mainForm.wnvObjectList1);
            if (columnWidth != null && columnWidth.Count != 0)
            {
                SaveColumnWidth();
            }
        }

        /// <summary>
        /// Columns appear in displayList order. Items without a case here are skipped, and the
        /// hidden columns are added separately.
        /// </summary>
        private void InitChangableColumn()
        {
            foreach (ObjectListDisplayItem item in displayList)
            {
                switch (item)
                {
                    case ObjectListDisplayItem.ITEM_NO:
                        InitColumn(ObjectListDisplayItem.ITEM_NO, XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_NO_50"));
                        break;
                    case ObjectListDisplayItem.ITEM_NAME:
                        InitColumn(ObjectListDisplayItem.ITEM_NAME, XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_NAME_50"));
                        break;
                    case ObjectListDisplayItem.ITEM_TYPE:
                        InitColumn(ObjectListDisplayItem.ITEM_TYPE, XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TYPE_50"));

                        break;
                    case ObjectListDisplayItem.ITEM_DEVICE:
                        InitColumn(ObjectListDisplayItem.ITEM_DEVICE, XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_DEVICE_50"));
                        break;
                    case ObjectListDisplayItem.ITEM_TRIGGER_TYPE:
                        InitColumn(ObjectListDisplayItem.ITEM_TRIGGER_TYPE, XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TRIGGER_TYPE_50"));
                        break;
                    case ObjectListDisplayItem.ITEM_TRIGGER_CONDITION:
                        InitColumn(ObjectListDisplayItem.ITEM_TRIGGER_CONDITION, XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TRIGGER_CONDITION_50"));
                        break;
                    case ObjectListDisplayItem.ITEM_TRIGGER_TYPE_VISIBLE:
                        InitColumn(ObjectListDisplayItem.ITEM_TRIGGER_TYPE_VISIBLE, XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TRIGGER_TYPE_VISIBLE_50"));
                        break;
                    case ObjectListDisplayItem.ITEM_TRIGGER_CONDITION_VISIBLE:
                        InitColumn(ObjectListDisplayItem.ITEM_TRIGGER_CONDITION_VISIBLE, XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TRIGGER_CONDITION_VISIBLE_50"));
                        break;
                    case ObjectListDisplayItem.ITEM_TEXTID:
                        InitColumn(ObjectListDisplayItem.ITEM_TEXTID, XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TEXT_ID_50"));
                        break;
                    case ObjectListDisplayItem.ITEM_TEXT:
                        InitColumn(ObjectListDisplayItem.ITEM_TEXT, XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_TEXT_50"));
                        break;
                    case ObjectListDisplayItem.ITEM_SG_DISPLAY:
                        // The display and input security columns are shown only while security
                        // functions are in use.
                        InitColumn(ObjectListDisplayItem.ITEM_SG_DISPLAY, XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_DISPLAY_50"), UserManagerCDC.Instance.UseSecurityFunctions);
                        break;
                    case ObjectListDisplayItem.ITEM_SG_INPUT:
                        InitColumn(ObjectListDisplayItem.ITEM_SG_INPUT, XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_INPUT_50"), UserManagerCDC.Instance.UseSecurityFunctions);
                        break;
                    case ObjectListDisplayItem.ITEM_LAYER:
                        InitColumn(ObjectListDisplayItem.ITEM_LAYER, XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_LAYER_50"));
                        // The layer column sizes itself to its header instead of using a stored
                        // width.
                        mainForm.wnvObjectList1.dataGridViewX.Columns[ObjectListDisplayItem.ITEM_LAYER.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Columns are keyed by the enum name. Every later lookup by ToString() depends on that
        /// key.
        /// </summary>
        private void InitColumn(ObjectListDisplayItem columnName, string hearderText, bool isVisible = true)
        {
            mainForm.wnvObjectList1.dataGridViewX.Columns.Add(columnName.ToString(), hearderText);
            mainForm.wnvObjectList1.dataGridViewX.Columns[columnName.ToString()].ReadOnly = true;
            // Sorting is turned off because row order carries meaning: the shape region, the
            // part-drawing region and the part objects. Sorting would break the insert indexes
            // that AddRow computes.
            mainForm.wnvObjectList1.dataGridViewX.Columns[columnName.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
            mainForm.wnvObjectList1.dataGridViewX.Columns[columnName.ToString()].Visible = isVisible;

            // Hidden columns keep their default width. Visible ones take the stored width only
            // when widths have been loaded.
            if (isVisible && columnWidth != null && columnWidth.Count != 0) mainForm.wnvObjectList1.dataGridViewX.Columns[columnName.ToString()].Width = columnWidth[columnName];
        }

        #endregion 


        /// <summary>
        /// ind is the nesting depth written to the row. groupName is the top-level group the row
        /// belongs to. isPartDraw marks a member of a part-object group, which places it in the
        /// part-drawing region.
        /// </summary>
        public void AddRow(IComponent comp, bool needSetFocus = false, int ind = 0, string groupName = "", bool isPartDraw = false)
        {
            mainForm.wnvObjectList1.dataGridViewX.SelectionChanged -= ObjectListGridView_SelectionChanged;
            int row;
            int indent = ind;
            string grpName = groupName;
            bool isPartDrawing = isPartDraw;

            // Part objects are always appended at the end, below both shape regions.
            if (comp is PartObjectComponent)
            {
                mainForm.wnvObjectList1.dataGridViewX.Rows.Add();
                row = mainForm.wnvObjectList1.dataGridViewX.Rows.Count - 1;
            }
            else if (comp is GroupComponent)
            {
                AddGroup(comp, indent, grpName, isPartDrawing);
                return;
            }
            else
            {
                // Part drawings go to the end of the part-drawing region, so both counters grow.
                if (isPartDrawing)
                {
                    mainForm.wnvObjectList1.dataGridViewX.Rows.Insert(shapeCount, new object[] { });
                    row = shapeCount++;
                    partDrawCount++;
                }
                else
                {
                    // Plain shapes go to the end of the plain-shape region, above every part
                    // drawing. Only shapeCount grows, because the part-drawing rows just move down
                    // by one.
                    mainForm.wnvObjectList1.dataGridViewX.Rows.Insert(shapeCount - partDrawCount, new object[] { });
                    row = shapeCount++ - partDrawCount;
                }
            }

            // The row's text is prepared from comp and then written into the chosen row.
            SetLocalVaribles(comp, grpName);
            EditSeletcedRow(row, true, indent);
            if (needSetFocus)
            {
                LostFocus(false, false);
                mainForm.wnvObjectList1.dataGridViewX.Rows[row].Selected = true;
                mainForm.wnvObjectList1.dataGridViewX.CurrentCell = mainForm.wnvObjectList1.dataGridViewX.Rows[row].Cells[0];
                comp.IsSelected = true;
            }

            // A component flagged with an error is shown with a gray background. Otherwise the row
            // uses the default color.
            mainForm.wnvObjectList1.dataGridViewX.Rows[row].DefaultCellStyle.BackColor = (comp.ErrorInComponent) ? Color.Gray : Color.Empty;
            mainForm.wnvObjectList1.dataGridViewX.Rows[row].Visible = SetVisible(row);
            RefreshRowNo();
            mainForm.wnvObjectList1.dataGridViewX.SelectionChanged += ObjectListGridView_SelectionChanged;
        }

        /// <summary>
        /// A special group is listed as the single component it stands for. A normal group gets a
        /// header row followed by one row per member, indented one level deeper.
        /// </summary>
        private void AddGroup(IComponent comp, int indent, string grpName, bool isPartDrawing)
        {
            // for SPECIAL GROUP
            IComponent specialTriggerComp = GetSpecialComponent((GroupComponent)comp);
            // The special component is focused only when it is at the top level (indent 0).
            if (specialTriggerComp != null)
            {
                AddRow(specialTriggerComp, indent == 0, indent, grpName);
                RefreshRowNo();
                return;
            }

            // Nested groups keep the outermost group's name. This way every row under a top-level
            // group carries the same value in the hidden group column.
            grpName = string.IsNullOrEmpty(grpName) ? comp.Name : grpName;

            // Once a part-object group is reached, it and every member below it are placed in the
            // part-drawing region.
            if (!isPartDrawing && ((GroupComponent)comp).GroupType == GroupTypePartDrawing.PartObject) isPartDrawing = true;
            AddRowForGroup(comp, indent, grpName, isPartDrawing);
            // Members are indented one level below the group header.
            indent++;

            // only for normal group
            foreach (IComponent c in ((GroupComponent)comp).ComponentList)
            {
                AddRow(c, false, indent, grpName, isPartDrawing);
            }
            RefreshRowNo();
        }

        /// <summary>
        /// Returns matching row indexes with the highest index first, because each hit is inserted
        /// at position 0. Removing rows in that order leaves the lower indexes valid. The list is
        /// empty when no screen is active or comp is null.
        /// </summary>
        private List<int> GetIndexOfComponent(IComponent comp)
        {
            List<int> row = new List<int>();
            if (WNVManager.Default.ActiveScreen != null)
            {
                for (int i = 0; i < mainForm.wnvObjectList1.dataGridViewX.RowCount; i++)
                {
                    if (comp == null) { break; }
                    string compType = mainForm.wnvObjectList1.dataGridViewX.Rows[i].Cells[ObjectListDisplayItem.ITEM_TYPE_INVISIBLE.ToString()].Value.ToString();
                    string entityId = mainForm.wnvObjectList1.dataGridViewX.Rows[i].Cells[ObjectListDisplayItem.ITEM_ENTITYID_INVISIBLE.ToString()].Value.ToString();
                    
                    // fix for SPECIAL TRIGGER CONDITION GROUP
                    if (comp is GroupComponent)
                    {
                        // A special group has no row of its own, so its special component's row is
                        // returned instead.
                        IComponent specialTriggerComp = GetSpecialComponent((GroupComponent)comp);
                        if (specialTriggerComp != null)
                        {
                            if (specialTriggerComp.EntityID.ToString() == entityId && specialTriggerComp.ComponentType == compType)
                            {
                                row.Insert(0, i);
                                break;
                            }
                        }
                    }

                    // A row matches when both the entity id and the component type equal comp's
                    // own values.
                    if (comp.EntityID.ToString() == entityId
                        && comp.ComponentType == compType)
                    {
                        row.Insert(0, i);
                        // A part-object group can match two rows, and the scan stops after the
                        // second one. Any other component stops at its first match.
                        if (!(comp is GroupComponent) || ((GroupComponent)comp).GroupType != GroupTypePartDrawing.PartObject || row.Count() == 2)
                        {
                            break;
                        }
                    }
                }
            }
            return row;
        }

        /// <summary>
        /// Works like the other overload, but matches on the type and id passed in rather than on
        /// comp's current EntityID and ComponentType. The row is found by those values even when
        /// they differ from comp's own.
        /// </summary>
        private List<int> GetIndexOfComponent(IComponent comp, string componentType, string sourceEntityID)
        {
            List<int> row = new List<int>();
            if (WNVManager.Default.ActiveScreen != null)
            {
                for (int i = 0; i < mainForm.wnvObjectList1.dataGridViewX.RowCount; i++)
                {
                    if (comp == null) { break; }
                    string compType = mainForm.wnvObjectList1.dataGridViewX.Rows[i].Cells[ObjectListDisplayItem.ITEM_TYPE_INVISIBLE.ToString()].Value.ToString();
                    string entityId = mainForm.wnvObjectList1.dataGridViewX.Rows[i].Cells[ObjectListDisplayItem.ITEM_ENTITYID_INVISIBLE.ToString()].Value.ToString();

                    // fix for SPECIAL TRIGGER CONDITION GROUP
                    if (comp is GroupComponent)
                    {
                        IComponent specialTriggerComp = GetSpecialComponent((GroupComponent)comp);
                        // For a special group, both the id and the match use sourceEntityID. The
                        // special component's type is compared instead of componentType.
                        if (specialTriggerComp != null && sourceEntityID == entityId && specialTriggerComp.ComponentType == compType)
                        {
                            row.Insert(0, i);
                            break;
                        }
                    }

                    if (sourceEntityID == entityId && componentType == compType)
                    {
                        row.Insert(0, i);
                        if (!(comp is GroupComponent) || ((GroupComponent)comp).GroupType != GroupTypePartDrawing.PartObject || row.Count() == 2)
                        {
                            break;
                        }
                    }
                }
            }
            return row;
        }

        /// <summary>
        /// Rewrites the rows of comp in place. The group name already stored in each row is kept,
        /// so the component stays in its group.
        /// </summary>
        public void UpdateRow(IComponent comp)
        {
            List<int> row = GetIndexOfComponent(comp);
            foreach (var i in row)
            {
                // Each row index is handled in turn. A group either sends the update on to other
                // components or rewrites nothing itself.
                if (i >= 0)
                {
                    if (comp is GroupComponent)
                    {
                        // TRIGGER - CHECK 
                        if (((GroupComponent)comp).SpecialGroupComponentType == "LINECHART")// line chart               
                        {
                            // For a line-chart group, each member is updated by its own id. The
                            // break then skips any second row and continues to the monitor refresh
                            // below.
                            foreach (IComponent v in ((GroupComponent)comp).ComponentList)
                            {
                                UpdateRow(v);
                            }
                            // Leaves the row loop so that the monitor device list and row numbers
                            // are still refreshed at this level.
                            break;
                        }

                        // A special group is updated through the single component it stands for.
                        IComponent specialTriggerComp = GetSpecialComponent((GroupComponent)comp);
                        if (specialTriggerComp != null)
                        {
                            UpdateRow(specialTriggerComp);
                        }
                        else
                        {
                            // Each member updates its own rows, found from c by its own id and
                            // type, so nested group rows do not shift the lookup.
                            foreach (IComponent c in ((GroupComponent)(comp)).ComponentList)
                            {
                                UpdateRow(c);
                            }
                            // Returns without the refreshes below, because each member's own
                            // UpdateRow call has already done them.
                            return;
                        }
                    }
                    else
                    {
                        // The row's existing group value is passed back in, so a member keeps its
                        // top-level group name after the update.
                        SetLocalVaribles(comp, mainForm.wnvObjectList1.dataGridViewX.Rows[i].Cells[ObjectListDisplayItem.ITEM_GROUP_INVISIBLE.ToString()].Value.ToString());
                        EditSeletcedRow(i, false, 0);
                        // Only back-layer components have their visibility recomputed here.
                        if (comp.LayerOrder == LayerOrderFrontBack.BACK_LAYER)
                        {
                            mainForm.wnvObjectList1.dataGridViewX.Rows[i].Visible = SetVisible(i);
                        }

                    }
                }
            }
            // The flag is cleared once the rows reflect the change.
            Default.IsEditCompByProperty = false;

            // refresh monitor device list
            RefreshDeviceListForMonitor(true);
            // Row numbers are recalculated after every update.
            RefreshRowNo();
        }

        /// <summary>
        /// Unlike the other overload, this one has no line-chart case. It does not clear
        /// IsEditCompByProperty or refresh the monitor device list, and its recursive calls go to
        /// the first overload.
        /// </summary>
        public void UpdateRow(IComponent comp, string componentType, string entityID)
        {
            // The rows are looked up by the supplied type and id, through the second
            // GetIndexOfComponent overload.
            List<int> row = GetIndexOfComponent(comp, componentType, entityID);
            foreach (var i in row)
            {
                if (i >= 0)
                {
                    if (comp is GroupComponent)
                    {
                        IComponent specialTriggerComp = GetSpecialComponent((GroupComponent)comp);
                        if (specialTriggerComp != null)
                        {
                            UpdateRow(specialTriggerComp);
                        }
                        else
                        {
                            foreach (IComponent c in ((GroupComponent)(comp)).ComponentList)
                            {
                                UpdateRow(c);
                            }
                            return;
                        }
                    }
                    else
                    {
                        SetLocalVaribles(comp, mainForm.wnvObjectList1.dataGridViewX.Rows[i].Cells[ObjectListDisplayItem.ITEM_GROUP_INVISIBLE.ToString()].Value.ToString());
                        EditSeletcedRow(i, false, 0);
                        if (comp.LayerOrder == LayerOrderFrontBack.BACK_LAYER)
                        {
                            mainForm.wnvObjectList1.dataGridViewX.Rows[i].Visible = SetVisible(i);
                        }
                    }
                }
            }
            RefreshRowNo();
        }

        /// <summary>
        /// Removes comp's rows and then restores the row numbers, the focus and the selection
        /// handler. The rows are visited highest index first, as GetIndexOfComponent returns them.
        /// </summary>
        public void DeleteRow(IComponent comp)
        {
            mainForm.wnvObjectList1.dataGridViewX.SelectionChanged -= ObjectListGridView_SelectionChanged;
            bool isShape = false;
            // For a part-object group, index 0 is its lower row among the part objects and index 1
            // is its earlier row in the shape regions.
            List<int> row = GetIndexOfComponent(comp);
            for (int i = 0; i < row.Count(); i++)
            {
                if (row[i] >= 0)
                {
                    if (comp is GroupComponent)
                    {
                        IComponent specialTriggerComp = GetSpecialComponent((GroupComponent)comp);
                        if (specialTriggerComp != null)
                        {
                            DeleteRow(specialTriggerComp);
                            return;
                        }
                        // The earlier row of a part-object group, or any Shape-type group, is
                        // deleted as a shape so that the shape-region counting applies to it.
                        isShape = i == 1 || ((GroupComponent)comp).GroupType == GroupTypePartDrawing.Shape;
                        // The group's header and member rows are deleted starting from this row.
                        DeleteGroup(row, i, comp, isShape);
                    }
                    else
                    {
                        // Anything that is neither a part object nor a group lives in a shape
                        // region.
                        if (!(comp is PartObjectComponent) && !(comp is GroupComponent))
                        {
                            isShape = true;
                        }
                        // Deletion is delegated to DeleteSelectedRow, with isShape and false
                        // passed as its two flags.
                        DeleteSelectedRow(row[i], isShape, false);
                    }
                }
            }
            // The handler was detached at the start and is attached again once every row is gone.
            RefreshRowNo();
            LostFocus(false, false);
            mainForm.wnvObjectList1.dataGridViewX.Refresh();
            mainForm.wnvObjectList1.dataGridViewX.SelectionChanged += ObjectListGridView_SelectionChanged;
        }

        /// <summary>
        /// Deletes the consecutive run of rows that starts at the group's row and whose hidden
        /// group cell equals comp.Name. AddGroup writes that name into the group's member rows,
        /// nested ones included.
        /// </summary>
        private void DeleteGroup(List<int> list, int listCount, IComponent comp, bool isShape)
        {
            bool isPartDrawing = ((GroupComponent)comp).GroupType == GroupTypePartDrawing.PartObject;
            // The index never changes. Each deletion moves the next row up into position j, until
            // a row from outside the group or the end of the grid is reached.
            int j = list[listCount];
            // The row at j is checked before each deletion, so the loop stops as soon as a
            // non-member row arrives.
            while (j < mainForm.wnvObjectList1.dataGridViewX.RowCount)
            {
                object refValue = mainForm.wnvObjectList1.dataGridViewX.Rows[j].Cells[ObjectListDisplayItem.ITEM_GROUP_INVISIBLE.ToString()].Value;
                // A null or different group value marks the first row after the group's run.
                if (refValue == null || !refValue.ToString().Equals(comp.Name))
                {
                    break;
                }
                // Each row is deleted with the group's shape flag and with part-drawing set for
                // part-object groups.
                DeleteSelectedRow(list[listCount], isShape, isPartDrawing);
            }

        }

        /// <summary>
        /// Resolves a grid row back to its component using the hidden type and id. With
        /// getComponentOnScreen, a row inside a group resolves to its top-level group instead.
        /// </summary>
        private IComponent GetComponentByIndex(int row, bool getComponentOnScreen = false, bool rightClick = false)
        {
            IComponent comp = null;
            string compType = mainForm.wnvObjectList1.dataGridViewX.Rows[row].Cells[ObjectListDisplayItem.ITEM_TYPE_INVISIBLE.ToString()].Value.ToString();
            string entityId = mainForm.wnvObjectList1.dataGridViewX.Rows[row].Cells[ObjectListDisplayItem.ITEM_ENTITYID_INVISIBLE.ToString()].Value.ToString();

            // When the componentName field contains the localized group label, the result is null.
            // This applies unless the lookup is for a right-click or for the screen.
            if (!rightClick && !getComponentOnScreen && componentName.Contains(XMLResourceManager.Default.GetMLString("WNV_OBJECTLIST_NAME_GOURP_50")))
            {
                comp = null;
            }
            else
            {
                // For a screen lookup, a row that belongs to a group is resolved to that group.
                if (getComponentOnScreen)
                {
                    string group = mainForm.wnvObjectList1.dataGridViewX.Rows[row].Cells[ObjectListDisplayItem.ITEM_GROUP_INVISIBLE.ToString()].Value.ToString();
                    if (!string.IsNullOrEmpty(group))
                    {
                        // The hidden group value is read as the text "GROUP" followed by the
                        // entity id.
                        compType = "GROUP";
                        // The first five characters are stripped to get the id. For example,
                        // "GROUP12" gives "12".
                        entityId = group.Substring(compType.Length, group.Length - compType.Length);
                    }
                }
                // The third argument is true only when a group is being looked up.
                comp = GetComponentByEntityID(entityId, compType, (compType == "GROUP"));
            }
            return comp;
        }

        /// <summary>
        /// Searches group components depth-first for one with the given entity id and appends each
        /// match to compList.
        /// </summary>
        private void TraverseCompnentList(List<IComponent> lst, List<IComponent> compList, string entityId)
        {
            for (int i = 0; i < lst.Count; i++)
            {
                // Only groups are compared. Other components are skipped without being searched.
                if (lst[i] is GroupComponent)
                {
                    GroupComponent comp = (GroupComponent)lst[i];
                    // The id is compared as text against the string passed in.
                    if (comp.EntityID.ToString() == entityId)
                    {
                        compList.Add(comp);
                        // A match ends the scan of this list only. The calling level then carries
                        // on through its own remaining entries.
                        return;
                    }

                    // The search continues into this group's members.
                    TraverseCompnentList(comp.ComponentList, compList, entityId);
                }
            }
        }
    }
}
