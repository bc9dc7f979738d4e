/*
 * Builds the object list's controls in code and exposes them as public fields for the code that
 * drives them. The constructor makes each control through small helpers, nests the in-place
 * editors inside the grid and puts the divider line beside the grid in one panel. It hangs every
 * menu entry under a single top item and adds the panels in an order the docking layout depends
 * on. No event handlers are attached here.
 */
namespace WindOINV3.Controls
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.Editors;
    using WindOINV3.Global;

    /// <summary>
    /// The object list of the screen editor: the filter boxes (drawings, front layer, parts), the
    /// up and down buttons, the grid with one row for each object of the active screen, the boxes
    /// and lists that edit a cell in place (laid over the cell inside the grid), the line that
    /// divides the drawings' rows from the parts' rows (beside the grid, in a panel holding the
    /// two: the header's paint places it at the grid's X and brings it over the grid), and the
    /// grid's context menu. ObjectListManager adds the
    /// grid's columns, fills the rows, places and handles the edit boxes and the menu items.
    /// </summary>
    public class WNVObjectList : UserControl
    {
        /// <summary>
        /// Each field is set once in the constructor and is public so code outside this control can
        /// fill, place and handle it.
        /// </summary>
        public DataGridViewX dataGridViewX;
        public CheckBox chkDrawing;
        public CheckBox chkFrontLayer;
        public CheckBox chkPart;
        public Bar toolsBar;
        public ButtonItem btnUp;
        public ButtonItem btnDown;
        /// <summary>
        /// In-place editors: each starts hidden and is a child of the grid.
        /// </summary>
        public WNVTextBoxControl txtPartName;
        public WNVTextBoxControl txtDevice;
        public WNVTextBoxControl txtTrigger;
        public WNVTextBoxControl txtTriggerVisible;
        public WNVTextBoxControl txtText;
        public IntegerInput nudDevice;
        public IntegerInput nudTrigger;
        public IntegerInput nudTextId;
        public CheckedListBox cblSecurityDisplay;
        public CheckedListBox cblSecurityInput;
        public Label line;
        public ContextMenuBar contextMenu;
        /// <summary>
        /// btnMain is the context menu's one top item; the items listed under it are the menu's
        /// entries.
        /// </summary>
        public ButtonItem btnMain;
        public ButtonItem btnCut;
        public ButtonItem btnCopy;
        public ButtonItem btnPaste;
        public ButtonItem btnDuplicate;
        public ButtonItem btnDelete;
        public ButtonItem btnGroup;
        public ButtonItem btnUngroup;
        public ButtonItem btnContextUp;
        public ButtonItem btnContextDown;
        public ButtonItem btnProperties;
        public ButtonItem btnSecurity;

        public WNVObjectList()
        {
            this.chkDrawing = NewCheckBox("chkDrawing", "Drawing");
            this.chkFrontLayer = NewCheckBox("chkFrontLayer", "Front Layer");
            this.chkPart = NewCheckBox("chkPart", "Part");
            // Auto-sized and docked to the top, the panel is only as tall as the row of boxes it
            // holds.
            FlowLayoutPanel filterPanel = new FlowLayoutPanel();
            filterPanel.Dock = DockStyle.Top;
            filterPanel.AutoSize = true;
            filterPanel.Controls.AddRange(new Control[] { this.chkDrawing, this.chkFrontLayer, this.chkPart });
            this.btnUp = NewItem("btnUp", "Up");
            this.btnDown = NewItem("btnDown", "Down");
            this.toolsBar = new Bar();
            this.toolsBar.Name = "toolsBar";
            this.toolsBar.Dock = DockStyle.Top;
            this.toolsBar.Items.AddRange(new BaseItem[] { this.btnUp, this.btnDown });
            this.dataGridViewX = new DataGridViewX();
            this.dataGridViewX.Name = "dataGridViewX";
            this.dataGridViewX.Dock = DockStyle.Fill;
            // Rows are added and removed only by code, one per object; the user can't add a blank
            // row or delete one from the grid itself.
            this.dataGridViewX.AllowUserToAddRows = false;
            this.dataGridViewX.AllowUserToDeleteRows = false;
            this.dataGridViewX.AllowDrop = true;
            this.dataGridViewX.RowHeadersVisible = false;
            // Clicking any cell selects its whole row, and with the row headers hidden the grid
            // begins at its first data column.
            this.dataGridViewX.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.txtPartName = NewTextBox("txtPartName");
            this.txtDevice = NewTextBox("txtDevice");
            this.txtTrigger = NewTextBox("txtTrigger");
            this.txtTriggerVisible = NewTextBox("txtTriggerVisible");
            this.txtText = NewTextBox("txtText");
            this.nudDevice = NewIntegerInput("nudDevice");
            this.nudTrigger = NewIntegerInput("nudTrigger");
            this.nudTextId = NewIntegerInput("nudTextId");
            this.cblSecurityDisplay = NewCheckedListBox("cblSecurityDisplay");
            this.cblSecurityInput = NewCheckedListBox("cblSecurityInput");
            // A black bar two pixels high, hidden until it is needed to mark the divide between
            // the drawings' rows and the parts' rows.
            this.line = new Label();
            this.line.Name = "line";
            this.line.Height = 2;
            this.line.BackColor = System.Drawing.Color.Black;
            this.line.Visible = false;
            // Because the editors are the grid's children, they are clipped to the grid and their
            // bounds are given in grid coordinates.
            this.dataGridViewX.Controls.AddRange(new Control[] { this.txtPartName, this.txtDevice, this.txtTrigger, this.txtTriggerVisible, this.txtText, this.nudDevice, this.nudTrigger, this.nudTextId, this.cblSecurityDisplay, this.cblSecurityInput });
            Panel gridPanel = new Panel();
            gridPanel.Dock = DockStyle.Fill;
            // Added first, the grid is at the front of the panel's z-order, above the line, until
            // the line is brought forward.
            gridPanel.Controls.AddRange(new Control[] { this.dataGridViewX, this.line });
            this.btnMain = NewItem("btnMain", "Object List");
            this.btnCut = NewItem("btnCut", "Cut");
            this.btnCopy = NewItem("btnCopy", "Copy");
            this.btnPaste = NewItem("btnPaste", "Paste");
            this.btnDuplicate = NewItem("btnDuplicate", "Duplicate");
            this.btnDelete = NewItem("btnDelete", "Delete");
            this.btnGroup = NewItem("btnGroup", "Group");
            this.btnUngroup = NewItem("btnUngroup", "Ungroup");
            this.btnContextUp = NewItem("btnContextUp", "Up");
            this.btnContextDown = NewItem("btnContextDown", "Down");
            this.btnProperties = NewItem("btnProperties", "Properties");
            this.btnSecurity = NewItem("btnSecurity", "Change Security Group");
            // The menu shows btnMain's sub items in this order, from Cut down to Change Security
            // Group.
            this.btnMain.SubItems.AddRange(new BaseItem[] { this.btnCut, this.btnCopy, this.btnPaste, this.btnDuplicate, this.btnDelete, this.btnGroup, this.btnUngroup, this.btnContextUp, this.btnContextDown, this.btnProperties, this.btnSecurity });
            this.contextMenu = new ContextMenuBar();
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Items.AddRange(new BaseItem[] { this.btnMain });
            this.AutoScroll = true;
            // WinForms docks children from the last added back to the first, so filterPanel takes
            // the top edge, toolsBar sits under it, and gridPanel, added first, fills the space
            // left.
            this.Controls.Add(gridPanel);
            this.Controls.Add(this.toolsBar);
            this.Controls.Add(filterPanel);
            this.Controls.Add(this.contextMenu);
            this.Name = "WNVObjectList";
        }

        /// <summary>
        /// Builds a named menu or toolbar item with its caption; no click handler is attached.
        /// </summary>
        private static ButtonItem NewItem(string name, string text)
        {
            ButtonItem item = new ButtonItem();
            item.Name = name;
            item.Text = text;
            return item;
        }

        private static CheckBox NewCheckBox(string name, string text)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.Name = name;
            checkBox.Text = text;
            checkBox.AutoSize = true;
            checkBox.Checked = true;
            return checkBox;
        }

        /// <summary>
        /// Like the other editor helpers, this one creates the editor hidden; it only shows once
        /// placed over a cell.
        /// </summary>
        private static WNVTextBoxControl NewTextBox(string name)
        {
            WNVTextBoxControl textBox = new WNVTextBoxControl();
            textBox.Name = name;
            textBox.Visible = false;
            return textBox;
        }

        private static IntegerInput NewIntegerInput(string name)
        {
            IntegerInput input = new IntegerInput();
            input.Name = name;
            input.Visible = false;
            return input;
        }

        private static CheckedListBox NewCheckedListBox(string name)
        {
            CheckedListBox list = new CheckedListBox();
            list.Name = name;
            // One click on an entry toggles its check, instead of a first click only selecting the
            // entry.
            list.CheckOnClick = true;
            list.Visible = false;
            return list;
        }
    }
}
