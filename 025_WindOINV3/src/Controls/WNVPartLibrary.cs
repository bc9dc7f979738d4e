/*
 * Builds the part library control entirely in code: each button, tree, panel and menu is created,
 * named and put into its container, and the fields stay public so outside code can fill the tree
 * and panel and attach handlers. Every button and menu entry comes from one helper that sets only
 * a name and a text. The layout depends on the order in which controls are added. The fill-docked
 * split container goes in before the top-docked tool bar, so the bar claims its strip first and
 * the split container fills what is left.
 */
namespace WindOINV3.Controls
{
    using System.Windows.Forms;
    using DevComponents.AdvTree;
    using DevComponents.DotNetBar;

    /// <summary>
    /// The part library of the screen editor: the tool bar (new, import, export, rename and
    /// delete a library, the on/off button of the picture representation, the zoom box and the
    /// name of the open library), the library tree on the left, the panel on the right in which
    /// the open library's screen is shown, the box in which a library is renamed in place, and the
    /// context menus of the tree's standard, sample and custom nodes. PartLibraryManager fills the
    /// tree and the panel, handles the buttons and menu items and picks the menu for a node.
    /// </summary>
    public class WNVPartLibrary : UserControl
    {
        /// <summary>
        /// The constructor assigns every one of these public fields, so none is null once the
        /// control exists.
        /// </summary>
        public Bar toolsBar;
        public ButtonItem btnNewLib;
        public ButtonItem btnImport;
        public ButtonItem btnExport;
        public ButtonItem btnRename;
        public ButtonItem btnDelete;
        public ButtonItem btnOnOff;
        public ComboBoxItem cbxZoom;
        /// <summary>
        /// Both labels get a name but no text here, so they show nothing until their Text is set.
        /// </summary>
        public LabelItem labelItem1;
        public LabelItem labelItem2;
        public SplitContainer splitContainer1;
        public AdvTree treeNavigation;
        public Panel panelScreen;
        public TextBox textbox;
        public ContextMenuBar contextMenuBar1;
        public ButtonItem btnStandardNodeMenu;
        public ButtonItem contextbtnOpenStandardLib;
        public ButtonItem btnSampleNodeMenu;
        public ButtonItem contextbtnOpenSampleLib;
        public ButtonItem btnCustomFolderMenu;
        public ButtonItem contextbtnFolderNewLib;
        public ButtonItem contextbtnFolderImportLib;
        public ButtonItem btnCustomNodeMenu;
        public ButtonItem contextbtnOpenCustomLib;
        public ButtonItem contextbtnNodeNewLib;
        public ButtonItem contextbtnNodeImportLib;
        public ButtonItem contextbtnExportLib;
        public ButtonItem contextbtnRenameLib;
        public ButtonItem contextbtnDeleteLib;
        public ButtonItem btnComstomNodeMenu_ReadOnly;
        public ButtonItem btnContextOpen_ReadOnly;

        public WNVPartLibrary()
        {
            this.btnNewLib = NewItem("btnNewLib", "New Library");
            this.btnImport = NewItem("btnImport", "Import");
            this.btnExport = NewItem("btnExport", "Export");
            this.btnRename = NewItem("btnRename", "Rename");
            this.btnDelete = NewItem("btnDelete", "Delete");
            this.btnOnOff = NewItem("btnOnOff", "On/Off");
            this.cbxZoom = new ComboBoxItem();
            this.cbxZoom.Name = "cbxZoom";
            // DropDown style lets the user type a zoom value as well as pick one from the list,
            // which starts empty.
            this.cbxZoom.ComboBoxEx.DropDownStyle = ComboBoxStyle.DropDown;
            this.labelItem1 = new LabelItem();
            this.labelItem1.Name = "labelItem1";
            this.labelItem2 = new LabelItem();
            this.labelItem2.Name = "labelItem2";
            this.toolsBar = new Bar();
            this.toolsBar.Name = "toolsBar";
            this.toolsBar.Dock = DockStyle.Top;
            // Items appear on the bar in this order: the six buttons, then the zoom box, then the
            // two labels.
            this.toolsBar.Items.AddRange(new BaseItem[] { this.btnNewLib, this.btnImport, this.btnExport, this.btnRename, this.btnDelete, this.btnOnOff, this.cbxZoom, this.labelItem1, this.labelItem2 });
            this.treeNavigation = new AdvTree();
            this.treeNavigation.Name = "treeNavigation";
            this.treeNavigation.Dock = DockStyle.Fill;
            // The tree gets its own image list, empty at this point, as the source of node images.
            this.treeNavigation.ImageList = new ImageList();
            this.textbox = new TextBox();
            this.textbox.Name = "textbox";
            // The rename box starts hidden and is not docked, so it takes no room in the layout
            // and sits at its default position until it is moved.
            this.textbox.Visible = false;
            this.panelScreen = new Panel();
            this.panelScreen.Name = "panelScreen";
            this.panelScreen.Dock = DockStyle.Fill;
            this.panelScreen.AutoScroll = true;
            this.splitContainer1 = new SplitContainer();
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Dock = DockStyle.Fill;
            // The rename box is added before the tree, which puts it at the front of Panel1's
            // z-order; when shown, it is drawn over the tree rather than hidden under it.
            this.splitContainer1.Panel1.Controls.Add(this.textbox);
            this.splitContainer1.Panel1.Controls.Add(this.treeNavigation);
            this.splitContainer1.Panel2.Controls.Add(this.panelScreen);
            // Each top-level ButtonItem of the context menu bar is a container whose SubItems are
            // the entries of one menu. The standard and sample menus only open a library, the
            // custom folder menu only creates or imports one, and a custom library's menu gets the
            // full set.
            this.btnStandardNodeMenu = NewItem("btnStandardNodeMenu", "Standard Library");
            this.contextbtnOpenStandardLib = NewItem("contextbtnOpenStandardLib", "Open");
            this.btnStandardNodeMenu.SubItems.AddRange(new BaseItem[] { this.contextbtnOpenStandardLib });
            this.btnSampleNodeMenu = NewItem("btnSampleNodeMenu", "Sample Library");
            this.contextbtnOpenSampleLib = NewItem("contextbtnOpenSampleLib", "Open");
            this.btnSampleNodeMenu.SubItems.AddRange(new BaseItem[] { this.contextbtnOpenSampleLib });
            this.btnCustomFolderMenu = NewItem("btnCustomFolderMenu", "Custom Library Folder");
            this.contextbtnFolderNewLib = NewItem("contextbtnFolderNewLib", "New Library");
            this.contextbtnFolderImportLib = NewItem("contextbtnFolderImportLib", "Import");
            this.btnCustomFolderMenu.SubItems.AddRange(new BaseItem[] { this.contextbtnFolderNewLib, this.contextbtnFolderImportLib });
            this.btnCustomNodeMenu = NewItem("btnCustomNodeMenu", "Custom Library");
            this.contextbtnOpenCustomLib = NewItem("contextbtnOpenCustomLib", "Open");
            // New Library and Import here are separate objects from the folder menu's items with
            // the same text, so the clicked item shows which menu it came from.
            this.contextbtnNodeNewLib = NewItem("contextbtnNodeNewLib", "New Library");
            this.contextbtnNodeImportLib = NewItem("contextbtnNodeImportLib", "Import");
            this.contextbtnExportLib = NewItem("contextbtnExportLib", "Export");
            this.contextbtnRenameLib = NewItem("contextbtnRenameLib", "Rename");
            this.contextbtnDeleteLib = NewItem("contextbtnDeleteLib", "Delete");
            this.btnCustomNodeMenu.SubItems.AddRange(new BaseItem[] { this.contextbtnOpenCustomLib, this.contextbtnNodeNewLib, this.contextbtnNodeImportLib, this.contextbtnExportLib, this.contextbtnRenameLib, this.contextbtnDeleteLib });
            // The read-only custom library menu offers Open and nothing else.
            this.btnComstomNodeMenu_ReadOnly = NewItem("btnComstomNodeMenu_ReadOnly", "Custom Library (Read Only)");
            this.btnContextOpen_ReadOnly = NewItem("btnContextOpen_ReadOnly", "Open");
            this.btnComstomNodeMenu_ReadOnly.SubItems.AddRange(new BaseItem[] { this.btnContextOpen_ReadOnly });
            this.contextMenuBar1 = new ContextMenuBar();
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Items.AddRange(new BaseItem[] { this.btnStandardNodeMenu, this.btnSampleNodeMenu, this.btnCustomFolderMenu, this.btnCustomNodeMenu, this.btnComstomNodeMenu_ReadOnly });
            // Dock layout runs in reverse z-order. The split container, added first, is laid out
            // last and fills the area the top-docked tool bar leaves. Swapping these two lines
            // would let the fill control take the whole area, with the bar drawn over it.
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolsBar);
            this.Controls.Add(this.contextMenuBar1);
            this.Name = "WNVPartLibrary";
        }

        /// <summary>
        /// Used for every tool bar button and menu entry; only Name and Text are set, and every
        /// other property keeps its ButtonItem default.
        /// </summary>
        private static ButtonItem NewItem(string name, string text)
        {
            ButtonItem item = new ButtonItem();
            item.Name = name;
            item.Text = text;
            return item;
        }
    }
}
