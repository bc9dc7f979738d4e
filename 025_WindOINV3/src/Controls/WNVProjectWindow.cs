/*
 * Builds the project window control in code: a fill-docked tree, a hidden rename box and one
 * context menu bar holding thirteen menus. Each menu is a top-level ButtonItem whose sub-items are
 * its entries, all made by a helper that sets only a name and a text. Every entry is its own
 * object, stored in exactly one public field and placed in exactly one menu, even where several
 * folder kinds offer the same action. Outside code can therefore attach a handler per field and
 * enable or hide entries menu by menu. No events are wired here.
 */
namespace WindOINV3.Controls
{
    using System.Windows.Forms;
    using DevComponents.AdvTree;
    using DevComponents.DotNetBar;

    /// <summary>
    /// The project window of the screen editor: the project tree, the box in which a screen is
    /// renamed in place, and the context menus the tree shows for each kind of node (project,
    /// screens, one screen, settings, web pages and their picture, video, switch and lamp folders,
    /// files, alarm log settings). ProjectWindowTreeManager fills the tree, handles the menu items
    /// and picks the menu for the node that is clicked.
    /// </summary>
    public class WNVProjectWindow : UserControl
    {
        /// <summary>
        /// The constructor assigns every one of these public fields, so none is null once the
        /// control exists.
        /// </summary>
        public AdvTree treeProjectWindow;
        public TextBox textbox;
        public ContextMenuBar contextMenu;
        public ButtonItem btnProjectContextMenu;
        public ButtonItem btnSaveProject;
        public ButtonItem btnSaveProjectAs;
        public ButtonItem btnRenameProject;
        public ButtonItem btnScreensContextMenu;
        public ButtonItem btnNewScreen;
        public ButtonItem btnOpenScreens;
        public ButtonItem btnDeleteScreens;
        public ButtonItem btnDuplicateScreens;
        public ButtonItem btnReuseScreens;
        public ButtonItem btnPaste;
        public ButtonItem btnShowScreenDiagram;
        public ButtonItem btnScreenContextMenu;
        public ButtonItem btnOpenScreen;
        public ButtonItem btnCloseScreen;
        public ButtonItem btnDeleteScreen;
        public ButtonItem btnDuplicateScreen;
        public ButtonItem btnReuseScreen;
        public ButtonItem btnCopy;
        public ButtonItem btnChangeSecurityGroup;
        public ButtonItem btnProperties;
        public ButtonItem btnPropertyContextMenu;
        public ButtonItem btnProperty;
        public ButtonItem btnOpenContextMenu;
        public ButtonItem btnOpen;
        public ButtonItem btnWebPageEditorContextMenu;
        public ButtonItem btnOpenWebPageEditor;
        public ButtonItem btnExportAllFiles;
        public ButtonItem btnDeleteAllFiles;
        public ButtonItem btnImageContextMenu;
        public ButtonItem btnImportFilesOnImage;
        public ButtonItem btnSymbolFactoryOnImage;
        public ButtonItem btnDeleteAllOnImage;
        public ButtonItem btnVideoContextMenu;
        public ButtonItem btnImportFilesOnVideo;
        public ButtonItem btnDeleteAllOnVideo;
        public ButtonItem btnSwitchContextMenu;
        public ButtonItem btnImportFilesOnSwitch;
        public ButtonItem btnSymbolFactoryOnSwitch;
        public ButtonItem btnDeleteAllOnSwitch;
        public ButtonItem btnLampContextMenu;
        public ButtonItem btnImportFilesOnLamp;
        public ButtonItem btnSymbolFactoryOnLamp;
        public ButtonItem btnDeleteAllOnLamp;
        public ButtonItem btnContextMenuOnImageAndVideo;
        public ButtonItem btnViewOnNode;
        public ButtonItem btnExportOnNode;
        public ButtonItem btnDeleteOnNode;
        public ButtonItem btnPageContextMenu;
        public ButtonItem btnEditOnPage;
        public ButtonItem btnExportOnPage;
        public ButtonItem btnDeleteAllOnPage;
        public ButtonItem btnAlarmLogSettingsContextMenu;
        public ButtonItem btnPropertyForAlarmLogSettings;
        public ButtonItem btnImportAlarmLogSettings;
        public ButtonItem btnExportAlarmLogSettings;

        public WNVProjectWindow()
        {
            this.treeProjectWindow = new AdvTree();
            this.treeProjectWindow.Name = "treeProjectWindow";
            this.treeProjectWindow.Dock = DockStyle.Fill;
            this.textbox = new TextBox();
            this.textbox.Name = "textbox";
            // Hidden and not docked, so the rename box takes no room in the layout until it is
            // shown.
            this.textbox.Visible = false;
            this.contextMenu = new ContextMenuBar();
            this.contextMenu.Name = "contextMenu";
            // The project node's menu holds three entries: save, save as and rename of the whole
            // project.
            this.btnProjectContextMenu = NewItem("btnProjectContextMenu", "Project Context Menu");
            this.btnSaveProject = NewItem("btnSaveProject", "Save Project");
            this.btnSaveProjectAs = NewItem("btnSaveProjectAs", "Save Project As");
            this.btnRenameProject = NewItem("btnRenameProject", "Rename Project");
            this.btnProjectContextMenu.SubItems.AddRange(new BaseItem[] { this.btnSaveProject, this.btnSaveProjectAs, this.btnRenameProject });
            this.btnScreensContextMenu = NewItem("btnScreensContextMenu", "Screens Context Menu");
            this.btnNewScreen = NewItem("btnNewScreen", "New Screen");
            this.btnOpenScreens = NewItem("btnOpenScreens", "Open Screens");
            this.btnDeleteScreens = NewItem("btnDeleteScreens", "Delete Screens");
            this.btnDuplicateScreens = NewItem("btnDuplicateScreens", "Duplicate Screens");
            this.btnReuseScreens = NewItem("btnReuseScreens", "Reuse Screens");
            // Paste and Show Screen Diagram are created alongside the screens folder's items but
            // join only the single-screen menu below.
            this.btnPaste = NewItem("btnPaste", "Paste");
            this.btnShowScreenDiagram = NewItem("btnShowScreenDiagram", "Show Screen Diagram");
            this.btnScreenContextMenu = NewItem("btnScreenContextMenu", "Screen Context Menu");
            this.btnOpenScreen = NewItem("btnOpenScreen", "Open Screen");
            this.btnCloseScreen = NewItem("btnCloseScreen", "Close Screen");
            this.btnDeleteScreen = NewItem("btnDeleteScreen", "Delete Screen");
            this.btnDuplicateScreen = NewItem("btnDuplicateScreen", "Duplicate Screen");
            this.btnReuseScreen = NewItem("btnReuseScreen", "Reuse Screen");
            this.btnCopy = NewItem("btnCopy", "Copy");
            this.btnChangeSecurityGroup = NewItem("btnChangeSecurityGroup", "Change Security Group");
            this.btnProperties = NewItem("btnProperties", "Properties");
            // A screens folder's menu lists its screens to open, close, delete or duplicate (the tree manager enables these
            // for the folder); a screen's menu acts on the screens selected in the tree.
            this.btnScreensContextMenu.SubItems.AddRange(new BaseItem[] { this.btnNewScreen, this.btnOpenScreen, this.btnCloseScreen, this.btnDeleteScreen, this.btnDuplicateScreen, this.btnReuseScreens });
            // Nine entries, shown top to bottom in this order; Copy, Paste, the security group
            // change, Properties and the screen diagram entry appear only in this menu.
            this.btnScreenContextMenu.SubItems.AddRange(new BaseItem[] { this.btnOpenScreens, this.btnDeleteScreens, this.btnDuplicateScreens, this.btnReuseScreen, this.btnCopy, this.btnPaste, this.btnChangeSecurityGroup, this.btnProperties, this.btnShowScreenDiagram });
            // The property menu and the open menu each hold a single entry, so right-clicking such
            // a node offers just one action.
            this.btnPropertyContextMenu = NewItem("btnPropertyContextMenu", "Property Context Menu");
            this.btnProperty = NewItem("btnProperty", "Property");
            this.btnPropertyContextMenu.SubItems.AddRange(new BaseItem[] { this.btnProperty });
            this.btnOpenContextMenu = NewItem("btnOpenContextMenu", "Open Context Menu");
            this.btnOpen = NewItem("btnOpen", "Open");
            this.btnOpenContextMenu.SubItems.AddRange(new BaseItem[] { this.btnOpen });
            // This menu acts on the web pages as a whole: open the editor, export all files or
            // delete all files.
            this.btnWebPageEditorContextMenu = NewItem("btnWebPageEditorContextMenu", "Web Page Editor Context Menu");
            this.btnOpenWebPageEditor = NewItem("btnOpenWebPageEditor", "Open Web Page Editor");
            this.btnExportAllFiles = NewItem("btnExportAllFiles", "Export All Files");
            this.btnDeleteAllFiles = NewItem("btnDeleteAllFiles", "Delete All Files");
            this.btnWebPageEditorContextMenu.SubItems.AddRange(new BaseItem[] { this.btnOpenWebPageEditor, this.btnExportAllFiles, this.btnDeleteAllFiles });
            // The image, switch and lamp folder menus offer the same three actions (import, symbol
            // factory, delete all) as separate objects per folder; the video menu below has no
            // symbol factory entry.
            this.btnImageContextMenu = NewItem("btnImageContextMenu", "Image Context Menu");
            this.btnImportFilesOnImage = NewItem("btnImportFilesOnImage", "Import Files On Image");
            this.btnSymbolFactoryOnImage = NewItem("btnSymbolFactoryOnImage", "Symbol Factory On Image");
            this.btnDeleteAllOnImage = NewItem("btnDeleteAllOnImage", "Delete All On Image");
            this.btnImageContextMenu.SubItems.AddRange(new BaseItem[] { this.btnImportFilesOnImage, this.btnSymbolFactoryOnImage, this.btnDeleteAllOnImage });
            this.btnVideoContextMenu = NewItem("btnVideoContextMenu", "Video Context Menu");
            this.btnImportFilesOnVideo = NewItem("btnImportFilesOnVideo", "Import Files On Video");
            this.btnDeleteAllOnVideo = NewItem("btnDeleteAllOnVideo", "Delete All On Video");
            this.btnVideoContextMenu.SubItems.AddRange(new BaseItem[] { this.btnImportFilesOnVideo, this.btnDeleteAllOnVideo });
            this.btnSwitchContextMenu = NewItem("btnSwitchContextMenu", "Switch Context Menu");
            this.btnImportFilesOnSwitch = NewItem("btnImportFilesOnSwitch", "Import Files On Switch");
            this.btnSymbolFactoryOnSwitch = NewItem("btnSymbolFactoryOnSwitch", "Symbol Factory On Switch");
            this.btnDeleteAllOnSwitch = NewItem("btnDeleteAllOnSwitch", "Delete All On Switch");
            this.btnSwitchContextMenu.SubItems.AddRange(new BaseItem[] { this.btnImportFilesOnSwitch, this.btnSymbolFactoryOnSwitch, this.btnDeleteAllOnSwitch });
            this.btnLampContextMenu = NewItem("btnLampContextMenu", "Lamp Context Menu");
            this.btnImportFilesOnLamp = NewItem("btnImportFilesOnLamp", "Import Files On Lamp");
            this.btnSymbolFactoryOnLamp = NewItem("btnSymbolFactoryOnLamp", "Symbol Factory On Lamp");
            this.btnDeleteAllOnLamp = NewItem("btnDeleteAllOnLamp", "Delete All On Lamp");
            this.btnLampContextMenu.SubItems.AddRange(new BaseItem[] { this.btnImportFilesOnLamp, this.btnSymbolFactoryOnLamp, this.btnDeleteAllOnLamp });
            // The per-node menu offers view, export and delete for a single node, each as an
            // object separate from the folder-wide delete and import entries.
            this.btnContextMenuOnImageAndVideo = NewItem("btnContextMenuOnImageAndVideo", "Context Menu On Image And Video");
            this.btnViewOnNode = NewItem("btnViewOnNode", "View On Node");
            this.btnExportOnNode = NewItem("btnExportOnNode", "Export On Node");
            this.btnDeleteOnNode = NewItem("btnDeleteOnNode", "Delete On Node");
            this.btnContextMenuOnImageAndVideo.SubItems.AddRange(new BaseItem[] { this.btnViewOnNode, this.btnExportOnNode, this.btnDeleteOnNode });
            // The page menu offers edit, export and delete all, each found in no other menu.
            this.btnPageContextMenu = NewItem("btnPageContextMenu", "Page Context Menu");
            this.btnEditOnPage = NewItem("btnEditOnPage", "Edit On Page");
            this.btnExportOnPage = NewItem("btnExportOnPage", "Export On Page");
            this.btnDeleteAllOnPage = NewItem("btnDeleteAllOnPage", "Delete All On Page");
            this.btnPageContextMenu.SubItems.AddRange(new BaseItem[] { this.btnEditOnPage, this.btnExportOnPage, this.btnDeleteAllOnPage });
            // Alarm log settings get property, import and export; all three appear only in this
            // menu.
            this.btnAlarmLogSettingsContextMenu = NewItem("btnAlarmLogSettingsContextMenu", "Alarm Log Settings Context Menu");
            this.btnPropertyForAlarmLogSettings = NewItem("btnPropertyForAlarmLogSettings", "Property For Alarm Log Settings");
            this.btnImportAlarmLogSettings = NewItem("btnImportAlarmLogSettings", "Import Alarm Log Settings");
            this.btnExportAlarmLogSettings = NewItem("btnExportAlarmLogSettings", "Export Alarm Log Settings");
            this.btnAlarmLogSettingsContextMenu.SubItems.AddRange(new BaseItem[] { this.btnPropertyForAlarmLogSettings, this.btnImportAlarmLogSettings, this.btnExportAlarmLogSettings });
            // All thirteen menus built above are added to the one bar here, in the same order they
            // were created.
            this.contextMenu.Items.AddRange(new BaseItem[] { this.btnProjectContextMenu, this.btnScreensContextMenu, this.btnScreenContextMenu, this.btnPropertyContextMenu, this.btnOpenContextMenu, this.btnWebPageEditorContextMenu, this.btnImageContextMenu, this.btnVideoContextMenu, this.btnSwitchContextMenu, this.btnLampContextMenu, this.btnContextMenuOnImageAndVideo, this.btnPageContextMenu, this.btnAlarmLogSettingsContextMenu });
            // The rename box is added first, which puts it at the front of the z-order, so it
            // draws over the fill-docked tree when made visible.
            this.Controls.Add(this.textbox);
            this.Controls.Add(this.treeProjectWindow);
            this.Controls.Add(this.contextMenu);
            this.Name = "WNVProjectWindow";
        }

        /// <summary>
        /// Used for every menu and entry; only Name and Text are set, and every other property
        /// keeps its ButtonItem default.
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
