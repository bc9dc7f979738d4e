namespace WINDLDR
{
    /// <summary>
    /// プロジェクトウィンドウクラス
    /// </summary>
    public partial class ProjectWindow
    {
        /// <summary>
        /// 画面初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_imageList = new System.Windows.Forms.ImageList(this.components);
            this.trvProjectWindow = new DevComponents.AdvTree.AdvTree();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.contextMenuPrograms = new DevComponents.DotNetBar.ButtonItem();
            this.helpOnPrograms = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuMainProgram = new DevComponents.DotNetBar.ButtonItem();
            this.ProgMainImport = new DevComponents.DotNetBar.ButtonItem();
            this.editMainProgram = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuSubroutines = new DevComponents.DotNetBar.ButtonItem();
            this.newProgram = new DevComponents.DotNetBar.ButtonItem();
            this.deleteAllPrograms = new DevComponents.DotNetBar.ButtonItem();
            this.importProgram = new DevComponents.DotNetBar.ButtonItem();
            this.helpOnSubroutines = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuRecipeBlock = new DevComponents.DotNetBar.ButtonItem();
            this.editRecipe = new DevComponents.DotNetBar.ButtonItem();
            this.deleteRecipe = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuSubroutine = new DevComponents.DotNetBar.ButtonItem();
            this.editProgram = new DevComponents.DotNetBar.ButtonItem();
            this.deleteProgram = new DevComponents.DotNetBar.ButtonItem();
            this.programProperty = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuBookmark = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuCustomHTMLFiles = new DevComponents.DotNetBar.ButtonItem();
            this.cmnuCustomHTML = new DevComponents.DotNetBar.ButtonItem();
            this.importFile = new DevComponents.DotNetBar.ButtonItem();
            this.importFolder = new DevComponents.DotNetBar.ButtonItem();
            this.newFolderInNode = new DevComponents.DotNetBar.ButtonItem();
            this.exportUserHtmlFolder = new DevComponents.DotNetBar.ButtonItem();
            this.deleteAllFiles = new DevComponents.DotNetBar.ButtonItem();
            this.helpOnCustomHTML = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuCustomHTMLFolders = new DevComponents.DotNetBar.ButtonItem();
            this.cmnuCustomHTMLFiles = new DevComponents.DotNetBar.ButtonItem();
            this.deleteFile = new DevComponents.DotNetBar.ButtonItem();
            this.viewFile = new DevComponents.DotNetBar.ButtonItem();
            this.helpOnFiles = new DevComponents.DotNetBar.ButtonItem();
            this.cmnuCustomHTMLFolders = new DevComponents.DotNetBar.ButtonItem();
            this.importFileInSubFolder = new DevComponents.DotNetBar.ButtonItem();
            this.importFolderInSubFolder = new DevComponents.DotNetBar.ButtonItem();
            this.newFolderInSubNode = new DevComponents.DotNetBar.ButtonItem();
            this.renameFolderInSubNode = new DevComponents.DotNetBar.ButtonItem();
            this.deleteFolder = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuRemoteHostList = new DevComponents.DotNetBar.ButtonItem();
            this.editRemoteHostList = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuEmailAddressBook = new DevComponents.DotNetBar.ButtonItem();
            this.editEmailAddressBook = new DevComponents.DotNetBar.ButtonItem();
            this.helpEmailAddressBook = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuEmailEditor = new DevComponents.DotNetBar.ButtonItem();
            this.editEmailEditor = new DevComponents.DotNetBar.ButtonItem();
            this.deleteAllEmailEditor = new DevComponents.DotNetBar.ButtonItem();
            this.helpEmailEditor = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuExpansionModule = new DevComponents.DotNetBar.ButtonItem();
            this.editExpansionModule = new DevComponents.DotNetBar.ButtonItem();
            this.contextCartridgeConfiguration = new DevComponents.DotNetBar.ButtonItem();
            this.editCartridgeConfiguration = new DevComponents.DotNetBar.ButtonItem();
            this.ContextMenuEditFAS = new DevComponents.DotNetBar.ButtonItem();
            this.EditFASModule = new DevComponents.DotNetBar.ButtonItem();
            this.ContextMenuCustomMonitror = new DevComponents.DotNetBar.ButtonItem();
            this.NewCustommonitorDialog = new DevComponents.DotNetBar.ButtonItem();
            this.CustomMonitorDeleteAll = new DevComponents.DotNetBar.ButtonItem();
            this.CustomMonitorImport = new DevComponents.DotNetBar.ButtonItem();
            this.CustomMonitorExport = new DevComponents.DotNetBar.ButtonItem();
            this.CustomMonitorHelp = new DevComponents.DotNetBar.ButtonItem();
            this.ContextMenuDeviceData = new DevComponents.DotNetBar.ButtonItem();
            this.DeviceDataOpenDeviceDataList = new DevComponents.DotNetBar.ButtonItem();
            this.DeviceDataNewDeviceData = new DevComponents.DotNetBar.ButtonItem();
            this.DeviceDataDeleteAll = new DevComponents.DotNetBar.ButtonItem();
            this.DeviceDataHelp = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuTextManager = new DevComponents.DotNetBar.ButtonItem();
            this.editTextManager = new DevComponents.DotNetBar.ButtonItem();
            this.helpTextManager = new DevComponents.DotNetBar.ButtonItem();
            this.TagEditor = new DevComponents.DotNetBar.ButtonItem();
            this.TagEditorEdit = new DevComponents.DotNetBar.ButtonItem();
            this.ProgramSubroutine = new DevComponents.DotNetBar.ButtonItem();
            this.ProgSubNew = new DevComponents.DotNetBar.ButtonItem();
            this.ProgSubDeleteAll = new DevComponents.DotNetBar.ButtonItem();
            this.ProgSubImport = new DevComponents.DotNetBar.ButtonItem();
            this.ProgSubHelp = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuMainUserDefinedMacros = new DevComponents.DotNetBar.ButtonItem();
            this.udefMacroNew = new DevComponents.DotNetBar.ButtonItem();
            this.udefMacroImport = new DevComponents.DotNetBar.ButtonItem();
            this.udefMacroAllDelete = new DevComponents.DotNetBar.ButtonItem();
            this.udefMacroHelp = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuUserDefinedMacro = new DevComponents.DotNetBar.ButtonItem();
            this.udefMacroEdit = new DevComponents.DotNetBar.ButtonItem();
            this.udefMacroDelete = new DevComponents.DotNetBar.ButtonItem();
            this.udefMacroProperty = new DevComponents.DotNetBar.ButtonItem();
            this.udefMacroArgListWindow = new DevComponents.DotNetBar.ButtonItem();
            this.ContextMenuProgram = new DevComponents.DotNetBar.ButtonItem();
            this.ProgramImport = new DevComponents.DotNetBar.ButtonItem();
            this.ProgramHelp = new DevComponents.DotNetBar.ButtonItem();
            this.CustomMonitorSubItem = new DevComponents.DotNetBar.ButtonItem();
            this.CMSIOpen = new DevComponents.DotNetBar.ButtonItem();
            this.CMSIDelete = new DevComponents.DotNetBar.ButtonItem();
            this.CMSIRename = new DevComponents.DotNetBar.ButtonItem();
            this.CMSIExport = new DevComponents.DotNetBar.ButtonItem();
            this.SubDeviceData = new DevComponents.DotNetBar.ButtonItem();
            this.SDDEdit = new DevComponents.DotNetBar.ButtonItem();
            this.SSDDelete = new DevComponents.DotNetBar.ButtonItem();
            this.SSDWritePLCData = new DevComponents.DotNetBar.ButtonItem();
            this.SDDReadPLCData = new DevComponents.DotNetBar.ButtonItem();
            this.SDDExport = new DevComponents.DotNetBar.ButtonItem();
            this.CMBookmark = new DevComponents.DotNetBar.ButtonItem();
            this.BookmarkReset = new DevComponents.DotNetBar.ButtonItem();
            this.BookmarkJumpTo = new DevComponents.DotNetBar.ButtonItem();
            this.BookmarkRename = new DevComponents.DotNetBar.ButtonItem();
            this.BookmarkHelp = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuScriptManager = new DevComponents.DotNetBar.ButtonItem();
            this.editScriptManager = new DevComponents.DotNetBar.ButtonItem();
            this.helpScriptManager = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuRecipe = new DevComponents.DotNetBar.ButtonItem();
            this.addRecipe = new DevComponents.DotNetBar.ButtonItem();
            this.deleteAllRecipe = new DevComponents.DotNetBar.ButtonItem();
            this.helpRecipe = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuWebPageEditor = new DevComponents.DotNetBar.ButtonItem();
            this.newOnWebPageEditor = new DevComponents.DotNetBar.ButtonItem();
            this.deleteAllOnWebPageEditor = new DevComponents.DotNetBar.ButtonItem();
            this.helpWebPageEditor = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuOnVideo = new DevComponents.DotNetBar.ButtonItem();
            this.ImportFilesOnVideo = new DevComponents.DotNetBar.ButtonItem();
            this.DeleteAllOnVideo = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuOnImage = new DevComponents.DotNetBar.ButtonItem();
            this.ImportFilesOnImage = new DevComponents.DotNetBar.ButtonItem();
            this.DeleteAllOnImage = new DevComponents.DotNetBar.ButtonItem();
            this.SymbolFactoryOnImage = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuOnLamp = new DevComponents.DotNetBar.ButtonItem();
            this.ImportFilesOnLamp = new DevComponents.DotNetBar.ButtonItem();
            this.DeleteAllFilesOnLamp = new DevComponents.DotNetBar.ButtonItem();
            this.SymbolFactoryOnLamp = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuOnSwitch = new DevComponents.DotNetBar.ButtonItem();
            this.ImportFilesOnSwitch = new DevComponents.DotNetBar.ButtonItem();
            this.DeleteAllOnSwitch = new DevComponents.DotNetBar.ButtonItem();
            this.SymbolFactoryOnSwitch = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuPageFile = new DevComponents.DotNetBar.ButtonItem();
            this.EditPageFile = new DevComponents.DotNetBar.ButtonItem();
            this.DeletePageFile = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuResouceFiles = new DevComponents.DotNetBar.ButtonItem();
            this.viewImageVideo = new DevComponents.DotNetBar.ButtonItem();
            this.deleteImageVideo = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuWebPagerEditorSystemFiles = new DevComponents.DotNetBar.ButtonItem();
            this.viewWebPagerEditorSystemFiles = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuftpServerManager = new DevComponents.DotNetBar.ButtonItem();
            this.editFtpServerManager = new DevComponents.DotNetBar.ButtonItem();
            this.exportProgram = new DevComponents.DotNetBar.ButtonItem();
            this.setProgramBookmark = new DevComponents.DotNetBar.ButtonItem();
            this.helpOnSubroutine = new DevComponents.DotNetBar.ButtonItem();
            this.resetBookmark = new DevComponents.DotNetBar.ButtonItem();
            this.jumpToBookmark = new DevComponents.DotNetBar.ButtonItem();
            this.renameBookmark = new DevComponents.DotNetBar.ButtonItem();
            this.helpOnBookmarks = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuEmail = new DevComponents.DotNetBar.ButtonItem();
            this.editEmail = new DevComponents.DotNetBar.ButtonItem();
            this.deleteEmail = new DevComponents.DotNetBar.ButtonItem();
            this.setMainProgramBookmark = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuHMIFunction = new DevComponents.DotNetBar.ButtonItem();
            this.hmiFunctionOpen = new DevComponents.DotNetBar.ButtonItem();

            ((System.ComponentModel.ISupportInitialize)(this.trvProjectWindow)).BeginInit();
            this.trvProjectWindow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_imageList
            // 
            this.m_imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.m_imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // trvProjectWindow
            // 
            this.trvProjectWindow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.trvProjectWindow.Controls.Add(this.contextMenuBar1);
            this.trvProjectWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvProjectWindow.DragDropEnabled = false;
            this.trvProjectWindow.ImageIndex = 0;
            this.trvProjectWindow.ImageList = this.m_imageList;
            this.trvProjectWindow.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.trvProjectWindow.Location = new System.Drawing.Point(0, 2);
            this.trvProjectWindow.Name = "trvProjectWindow";
            this.trvProjectWindow.PathSeparator = ";";
            this.trvProjectWindow.Size = new System.Drawing.Size(406, 599);
            this.trvProjectWindow.TabIndex = 0;
            this.trvProjectWindow.AllowDrop = true;
            this.trvProjectWindow.BeforeCollapse += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.trvProjectWindow_BeforeCollapse);
            this.trvProjectWindow.BeforeExpand += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.trvProjectWindow_BeforeExpand);
            this.trvProjectWindow.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.trvProjectWindow_AfterNodeSelect);
            this.trvProjectWindow.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.trvProjectWindow_NodeClick);
            this.trvProjectWindow.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.trvProjectWindow_NodeDoubleClick);
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.AntiAlias = true;
            this.contextMenuBar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.contextMenuBar1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.contextMenuPrograms,
            this.contextMenuMainProgram,
            this.contextMenuSubroutines,
            this.contextMenuRecipeBlock,
            this.contextMenuSubroutine,
            this.contextMenuBookmark,
            this.contextMenuCustomHTMLFiles,
            this.cmnuCustomHTML,
            this.contextMenuCustomHTMLFolders,
            this.cmnuCustomHTMLFiles,
            this.cmnuCustomHTMLFolders,
            this.contextMenuRemoteHostList,
            this.contextMenuEmailAddressBook,
            this.contextMenuEmailEditor,
            this.contextMenuExpansionModule,
            this.contextCartridgeConfiguration,
            this.ContextMenuEditFAS,
            this.ContextMenuCustomMonitror,
            this.ContextMenuDeviceData,
            this.contextMenuTextManager,
            this.TagEditor,
            this.ProgramSubroutine,
            this.contextMenuMainUserDefinedMacros,
            this.contextMenuUserDefinedMacro,
            this.ContextMenuProgram,
            this.CustomMonitorSubItem,
            this.SubDeviceData,
            this.CMBookmark,
            this.contextMenuScriptManager,
            this.contextMenuRecipe,
            this.contextMenuWebPageEditor,
            this.contextMenuOnVideo,
            this.contextMenuOnImage,
            this.contextMenuOnLamp,
            this.contextMenuOnSwitch,
            this.contextMenuPageFile,
            this.contextMenuResouceFiles,
            this.contextMenuWebPagerEditorSystemFiles,
            this.contextMenuftpServerManager,
            this.contextMenuHMIFunction});
            this.contextMenuBar1.Location = new System.Drawing.Point(0, 292);
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Size = new System.Drawing.Size(347, 223);
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.contextMenuBar1.TabIndex = 0;
            this.contextMenuBar1.TabStop = false;
            this.contextMenuBar1.Text = "contextMenuBar1";
            // 
            // contextMenuPrograms
            // 
            this.contextMenuPrograms.AutoExpandOnClick = true;
            this.contextMenuPrograms.CanCustomize = false;
            this.contextMenuPrograms.Name = "contextMenuPrograms";
            this.contextMenuPrograms.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.contextMenuPrograms.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.helpOnPrograms});
            this.contextMenuPrograms.Tag = "TXT=HELP_1";
            this.contextMenuPrograms.Text = "Programs";
            // 
            // helpOnPrograms
            // 
            this.helpOnPrograms.Name = "helpOnPrograms";
            this.helpOnPrograms.Tag = "TXT=HELP_1";
            this.helpOnPrograms.Text = "&Help";
            this.helpOnPrograms.Click += new System.EventHandler(this.helpOnPrograms_Click);
            // 
            // contextMenuMainProgram
            // 
            this.contextMenuMainProgram.AutoExpandOnClick = true;
            this.contextMenuMainProgram.CanCustomize = false;
            this.contextMenuMainProgram.Name = "contextMenuMainProgram";
            this.contextMenuMainProgram.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ProgMainImport,
            this.editMainProgram});
            this.contextMenuMainProgram.Text = "Main Program";
            this.contextMenuMainProgram.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.contextMenuMainProgram_PopupOpen);
            // 
            // ProgMainImport
            // 
            this.ProgMainImport.Name = "ProgMainImport";
            this.ProgMainImport.Tag = "TXT=IMPORT_1;";
            this.ProgMainImport.Text = "&Import";
            this.ProgMainImport.Click += new System.EventHandler(this.ProgMainImport_Click);
            // 
            // editMainProgram
            // 
            this.editMainProgram.Name = "editMainProgram";
            this.editMainProgram.Tag = "TXT=EDIT_1";
            this.editMainProgram.Text = "&Edit";
            this.editMainProgram.Click += new System.EventHandler(this.EditProgram_Click);
            // 
            // contextMenuSubroutines
            // 
            this.contextMenuSubroutines.AutoExpandOnClick = true;
            this.contextMenuSubroutines.CanCustomize = false;
            this.contextMenuSubroutines.Name = "contextMenuSubroutines";
            this.contextMenuSubroutines.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.newProgram,
            this.deleteAllPrograms,
            this.importProgram,
            this.helpOnSubroutines});
            this.contextMenuSubroutines.Text = "MainSubroutines";
            this.contextMenuSubroutines.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.contextMenuMainSubroutines_PopupOpen);
            // 
            // newProgram
            // 
            this.newProgram.Name = "newProgram";
            // 
            // deleteAllPrograms
            // 
            this.deleteAllPrograms.Name = "deleteAllPrograms";
            // 
            // importProgram
            // 
            this.importProgram.Name = "importProgram";
            // 
            // helpOnSubroutines
            // 
            this.helpOnSubroutines.BeginGroup = true;
            this.helpOnSubroutines.Name = "helpOnSubroutines";
            this.helpOnSubroutines.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.helpOnSubroutines.Text = "&Help";
            this.helpOnSubroutines.Click += new System.EventHandler(this.helpOnSubroutines_Click);
            // 
            // contextMenuRecipeBlock
            // 
            this.contextMenuRecipeBlock.AutoExpandOnClick = true;
            this.contextMenuRecipeBlock.CanCustomize = false;
            this.contextMenuRecipeBlock.Name = "contextMenuRecipeBlock";
            this.contextMenuRecipeBlock.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.editRecipe,
            this.deleteRecipe});
            this.contextMenuRecipeBlock.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.contextMenuRecipeBlock_PopupOpen);
            // 
            // editRecipe
            // 
            this.editRecipe.Name = "editRecipe";
            this.editRecipe.Tag = "TXT=EDIT_1";
            this.editRecipe.Text = "&Edit";
            this.editRecipe.Click += new System.EventHandler(this.EditRecipe_Click);
            // 
            // deleteRecipe
            // 
            this.deleteRecipe.Name = "deleteRecipe";
            this.deleteRecipe.Tag = "TXT=DELETE_1";
            this.deleteRecipe.Text = "&Delete";
            this.deleteRecipe.Click += new System.EventHandler(this.DeleteRecipe_Click);
            // 
            // contextMenuSubroutine
            // 
            this.contextMenuSubroutine.AutoExpandOnClick = true;
            this.contextMenuSubroutine.CanCustomize = false;
            this.contextMenuSubroutine.Name = "contextMenuSubroutine";
            this.contextMenuSubroutine.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.editProgram,
            this.deleteProgram,
            this.programProperty});
            this.contextMenuSubroutine.Text = "Subroutine";
            this.contextMenuSubroutine.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.contextMenuSubroutine_PopupOpen);
            // 
            // editProgram
            // 
            this.editProgram.Name = "editProgram";
            this.editProgram.Text = "&Edit";
            this.editProgram.Click += new System.EventHandler(this.EditProgram_Click);
            // 
            // deleteProgram
            // 
            this.deleteProgram.Name = "deleteProgram";
            this.deleteProgram.Text = "&Delete";
            this.deleteProgram.Click += new System.EventHandler(this.DeleteProgram_Click);
            // 
            // programProperty
            // 
            this.programProperty.Name = "programProperty";
            this.programProperty.Text = "&Property";
            this.programProperty.Click += new System.EventHandler(this.ProgramProperty_Click);
            // 
            // contextMenuBookmark
            // 
            this.contextMenuBookmark.Name = "contextMenuBookmark";
            // 
            // contextMenuCustomHTMLFiles
            // 
            this.contextMenuCustomHTMLFiles.Name = "contextMenuCustomHTMLFiles";
            // 
            // cmnuCustomHTML
            // 
            this.cmnuCustomHTML.AutoExpandOnClick = true;
            this.cmnuCustomHTML.CanCustomize = false;
            this.cmnuCustomHTML.Name = "cmnuCustomHTML";
            this.cmnuCustomHTML.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.importFile,
            this.importFolder,
            this.newFolderInNode,
            this.exportUserHtmlFolder,
            this.deleteAllFiles,
            this.helpOnCustomHTML});
            this.cmnuCustomHTML.Text = "Custom HTML";
            // 
            // importFile
            // 
            this.importFile.Name = "importFile";
            this.importFile.Text = "&Import File";
            this.importFile.Click += new System.EventHandler(this.ImportFile_Click);
            // 
            // importFolder
            // 
            this.importFolder.Name = "importFolder";
            this.importFolder.Text = "I&mport Folder";
            this.importFolder.Click += new System.EventHandler(this.ImportFolder_Click);
            // 
            // newFolderInNode
            // 
            this.newFolderInNode.Name = "newFolderInNode";
            this.newFolderInNode.Text = "&New Folder";
            this.newFolderInNode.Click += new System.EventHandler(this.NewFolder_Click);
            // 
            // exportUserHtmlFolder
            // 
            this.exportUserHtmlFolder.Name = "exportUserHtmlFolder";
            this.exportUserHtmlFolder.Text = "&Export";
            this.exportUserHtmlFolder.Click += new System.EventHandler(this.ExportUserHtmlFolder_Click);
            // 
            // deleteAllFiles
            // 
            this.deleteAllFiles.Name = "deleteAllFiles";
            this.deleteAllFiles.Text = "Delete All";
            this.deleteAllFiles.Click += new System.EventHandler(this.DeleteAllFiles_Click);
            // 
            // helpOnCustomHTML
            // 
            this.helpOnCustomHTML.Name = "helpOnCustomHTML";
            this.helpOnCustomHTML.Text = "&Help";
            this.helpOnCustomHTML.Click += new System.EventHandler(this.HelpOnCustomHTML_Click);
            // 
            // contextMenuCustomHTMLFolders
            // 
            this.contextMenuCustomHTMLFolders.AutoExpandOnClick = true;
            this.contextMenuCustomHTMLFolders.CanCustomize = false;
            this.contextMenuCustomHTMLFolders.Name = "contextMenuCustomHTMLFolders";
            this.contextMenuCustomHTMLFolders.Text = "Custom HTML folders";
            this.contextMenuCustomHTMLFolders.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.cmnuCustomHTMLFolders_PopupOpen);
            // 
            // cmnuCustomHTMLFiles
            // 
            this.cmnuCustomHTMLFiles.AutoExpandOnClick = true;
            this.cmnuCustomHTMLFiles.CanCustomize = false;
            this.cmnuCustomHTMLFiles.Name = "cmnuCustomHTMLFiles";
            this.cmnuCustomHTMLFiles.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.deleteFile,
            this.viewFile,
            this.helpOnFiles});
            this.cmnuCustomHTMLFiles.Text = "Custom HTML files";
            this.cmnuCustomHTMLFiles.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.cmnuCustomHTMLFiles_PopupOpen);
            this.cmnuCustomHTMLFiles.Click += new System.EventHandler(this.cmnuCustomHTMLFiles_Click);
            // 
            // deleteFile
            // 
            this.deleteFile.Name = "deleteFile";
            this.deleteFile.Text = "&Delete";
            this.deleteFile.Click += new System.EventHandler(this.DeleteFile_Click);
            // 
            // viewFile
            // 
            this.viewFile.Name = "viewFile";
            this.viewFile.Text = "&View";
            this.viewFile.Click += new System.EventHandler(this.ViewFile_Click);
            // 
            // helpOnFiles
            // 
            this.helpOnFiles.Name = "helpOnFiles";
            this.helpOnFiles.Text = "&Help";
            this.helpOnFiles.Click += new System.EventHandler(this.HelpOnFiles_Click);
            // 
            // cmnuCustomHTMLFolders
            // 
            this.cmnuCustomHTMLFolders.AutoExpandOnClick = true;
            this.cmnuCustomHTMLFolders.CanCustomize = false;
            this.cmnuCustomHTMLFolders.Name = "cmnuCustomHTMLFolders";
            this.cmnuCustomHTMLFolders.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.importFileInSubFolder,
            this.importFolderInSubFolder,
            this.newFolderInSubNode,
            this.renameFolderInSubNode,
            this.deleteFolder});
            this.cmnuCustomHTMLFolders.Text = "Custom HTML folders";
            this.cmnuCustomHTMLFolders.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.cmnuCustomHTMLFolders_PopupOpen);
            // 
            // importFileInSubFolder
            // 
            this.importFileInSubFolder.Name = "importFileInSubFolder";
            this.importFileInSubFolder.Text = "&Import";
            this.importFileInSubFolder.Click += new System.EventHandler(this.ImportFile_Click);
            // 
            // importFolderInSubFolder
            // 
            this.importFolderInSubFolder.Name = "importFolderInSubFolder";
            this.importFolderInSubFolder.Text = "I&mport Folder";
            this.importFolderInSubFolder.Click += new System.EventHandler(this.ImportFolder_Click);
            // 
            // newFolderInSubNode
            // 
            this.newFolderInSubNode.Name = "newFolderInSubNode";
            this.newFolderInSubNode.Text = "&New Folder";
            this.newFolderInSubNode.Click += new System.EventHandler(this.NewFolder_Click);
            // 
            // renameFolderInSubNode
            // 
            this.renameFolderInSubNode.Name = "renameFolderInSubNode";
            this.renameFolderInSubNode.Text = "Rename";
            this.renameFolderInSubNode.Click += new System.EventHandler(this.RenameFolderInSubNode_Click);
            // 
            // deleteFolder
            // 
            this.deleteFolder.Name = "deleteFolder";
            this.deleteFolder.Text = "&Delete";
            this.deleteFolder.Click += new System.EventHandler(this.DeleteAllFiles_Click);
            // 
            // contextMenuRemoteHostList
            // 
            this.contextMenuRemoteHostList.AutoExpandOnClick = true;
            this.contextMenuRemoteHostList.CanCustomize = false;
            this.contextMenuRemoteHostList.Name = "contextMenuRemoteHostList";
            this.contextMenuRemoteHostList.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.editRemoteHostList});
            this.contextMenuRemoteHostList.Text = "Remote Host";
            // 
            // editRemoteHostList
            // 
            this.editRemoteHostList.Name = "editRemoteHostList";
            this.editRemoteHostList.Tag = "TXT=EDIT_1";
            this.editRemoteHostList.Text = "&Edit";
            this.editRemoteHostList.Click += new System.EventHandler(this.EditRemoteHostList_Click);
            // 
            // contextMenuEmailAddressBook
            // 
            this.contextMenuEmailAddressBook.AutoExpandOnClick = true;
            this.contextMenuEmailAddressBook.CanCustomize = false;
            this.contextMenuEmailAddressBook.Name = "contextMenuEmailAddressBook";
            this.contextMenuEmailAddressBook.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.editEmailAddressBook,
            this.helpEmailAddressBook});
            this.contextMenuEmailAddressBook.Text = "Email Address Book";
            this.contextMenuEmailAddressBook.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.contextMenuEmailAddressBook_PopupOpen);
            // 
            // editEmailAddressBook
            // 
            this.editEmailAddressBook.Name = "editEmailAddressBook";
            this.editEmailAddressBook.Tag = "TXT=EDIT_1";
            this.editEmailAddressBook.Text = "&Edit";
            this.editEmailAddressBook.Click += new System.EventHandler(this.EditEmailAddressBook_Click);
            // 
            // helpEmailAddressBook
            // 
            this.helpEmailAddressBook.BeginGroup = true;
            this.helpEmailAddressBook.Name = "helpEmailAddressBook";
            this.helpEmailAddressBook.Text = "&Help";
            this.helpEmailAddressBook.Click += new System.EventHandler(this.HelpEmailAddressBook_Click);
            // 
            // contextMenuEmailEditor
            // 
            this.contextMenuEmailEditor.AutoExpandOnClick = true;
            this.contextMenuEmailEditor.CanCustomize = false;
            this.contextMenuEmailEditor.Name = "contextMenuEmailEditor";
            this.contextMenuEmailEditor.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.editEmailEditor,
            this.deleteAllEmailEditor,
            this.helpEmailEditor});
            this.contextMenuEmailEditor.Text = "Email Editor";
            // 
            // editEmailEditor
            // 
            this.editEmailEditor.Name = "editEmailEditor";
            this.editEmailEditor.Tag = "TXT=EDIT_1";
            this.editEmailEditor.Text = "&Edit";
            this.editEmailEditor.Click += new System.EventHandler(this.EditEmailEditor_Click);
            // 
            // deleteAllEmailEditor
            // 
            this.deleteAllEmailEditor.Name = "deleteAllEmailEditor";
            this.deleteAllEmailEditor.Text = "&Delete All";
            this.deleteAllEmailEditor.Click += new System.EventHandler(this.DeleteAllEmailEditor_Click);
            // 
            // helpEmailEditor
            // 
            this.helpEmailEditor.BeginGroup = true;
            this.helpEmailEditor.Name = "helpEmailEditor";

            this.helpEmailEditor.Text = "&Help";
            this.helpEmailEditor.Click += new System.EventHandler(this.HelpEmailEditor_Click);
            // 
            // contextMenuExpansionModule
            // 
            this.contextMenuExpansionModule.AutoExpandOnClick = true;
            this.contextMenuExpansionModule.CanCustomize = false;
            this.contextMenuExpansionModule.Name = "contextMenuExpansionModule";
            this.contextMenuExpansionModule.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.editExpansionModule});
            this.contextMenuExpansionModule.Text = "Expansion Module Configuration";
            // 
            // editExpansionModule
            // 
            this.editExpansionModule.Name = "editExpansionModule";
            this.editExpansionModule.Tag = "TXT=EDIT_1";
            this.editExpansionModule.Text = "&Edit";
            this.editExpansionModule.Click += new System.EventHandler(this.EditExpansionModule_Click);
            // 
            // contextCartridgeConfiguration
            // 
            this.contextCartridgeConfiguration.AutoExpandOnClick = true;
            this.contextCartridgeConfiguration.CanCustomize = false;
            this.contextCartridgeConfiguration.Name = "contextCartridgeConfiguration";
            this.contextCartridgeConfiguration.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.editCartridgeConfiguration});
            this.contextCartridgeConfiguration.Text = "Cartridge Configuration";
            // 
            // editCartridgeConfiguration
            // 
            this.editCartridgeConfiguration.Name = "editCartridgeConfiguration";
            this.editCartridgeConfiguration.Tag = "TXT=EDIT_1";
            this.editCartridgeConfiguration.Text = "&Edit";
            this.editCartridgeConfiguration.Click += new System.EventHandler(this.EditCartridgeConfiguration_Click);
            // 
            // ContextMenuEditFAS
            // 
            this.ContextMenuEditFAS.AutoExpandOnClick = true;
            this.ContextMenuEditFAS.Name = "ContextMenuEditFAS";
            this.ContextMenuEditFAS.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.EditFASModule});
            this.ContextMenuEditFAS.Tag = "TXT=EDIT_1";
            this.ContextMenuEditFAS.Text = "EditFAS";
            // 
            // EditFASModule
            // 
            this.EditFASModule.Name = "EditFASModule";
            this.EditFASModule.Tag = "TXT=EDIT_1";
            this.EditFASModule.Text = "&Edit";
            this.EditFASModule.Click += new System.EventHandler(this.EditFAS_Click);
            // 
            // ContextMenuCustomMonitror
            // 
            this.ContextMenuCustomMonitror.AutoExpandOnClick = true;
            this.ContextMenuCustomMonitror.CanCustomize = false;
            this.ContextMenuCustomMonitror.Name = "ContextMenuCustomMonitror";
            this.ContextMenuCustomMonitror.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.NewCustommonitorDialog,
            this.CustomMonitorDeleteAll,
            this.CustomMonitorImport,
            this.CustomMonitorExport,
            this.CustomMonitorHelp});
            this.ContextMenuCustomMonitror.Text = "Custom Monitor";
            this.ContextMenuCustomMonitror.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.ContextMenuCustomMonitror_PopupOpen);
            // 
            // NewCustommonitorDialog
            // 
            this.NewCustommonitorDialog.Name = "NewCustommonitorDialog";
            this.NewCustommonitorDialog.Tag = "TXT=NEW_CUSTOM_MONITOR_DIALOG_0";
            this.NewCustommonitorDialog.Text = "&New Custom monitor Dialog";
            this.NewCustommonitorDialog.Click += new System.EventHandler(this.NewCustommonitorDialog_Click);
            // 
            // CustomMonitorDeleteAll
            // 
            this.CustomMonitorDeleteAll.Name = "CustomMonitorDeleteAll";
            this.CustomMonitorDeleteAll.Tag = "TXT=DELETE_ALL";
            this.CustomMonitorDeleteAll.Text = "&Delete All";
            this.CustomMonitorDeleteAll.Click += new System.EventHandler(this.CustomMonitorDeleteAll_Click);
            // 
            // CustomMonitorImport
            // 
            this.CustomMonitorImport.Name = "CustomMonitorImport";
            this.CustomMonitorImport.Tag = "TXT=IMPORT_1";
            this.CustomMonitorImport.Text = "&Import";
            this.CustomMonitorImport.Click += new System.EventHandler(this.CustomMonitorImport_Click);
            // 
            // CustomMonitorExport
            // 
            this.CustomMonitorExport.Name = "CustomMonitorExport";
            this.CustomMonitorExport.Tag = "TXT=EXPORT_0";
            this.CustomMonitorExport.Text = "&Export";

            this.CustomMonitorExport.Click += new System.EventHandler(this.CustomMonitorExport_Click);
            // 
            // CustomMonitorHelp
            // 
            this.CustomMonitorHelp.AlternateShortCutText = "F1";
            this.CustomMonitorHelp.Image = global::WINDLDR.Properties.Resources.Help16;
            this.CustomMonitorHelp.Name = "CustomMonitorHelp";
            this.CustomMonitorHelp.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.CustomMonitorHelp.Tag = "TXT=HELP_1";

            this.CustomMonitorHelp.Text = "&Help";
            this.CustomMonitorHelp.Click += new System.EventHandler(this.CustomMonitorHelp_Click);
            // 
            // ContextMenuDeviceData
            // 
            this.ContextMenuDeviceData.AutoExpandOnClick = true;
            this.ContextMenuDeviceData.Name = "ContextMenuDeviceData";
            this.ContextMenuDeviceData.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.DeviceDataOpenDeviceDataList,
            this.DeviceDataNewDeviceData,
            this.DeviceDataDeleteAll,
            this.DeviceDataHelp});
            this.ContextMenuDeviceData.Text = "Device Data";
            this.ContextMenuDeviceData.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.ContextMenuDeviceData_PopupOpen);
            // 
            // DeviceDataOpenDeviceDataList
            // 
            this.DeviceDataOpenDeviceDataList.Name = "DeviceDataOpenDeviceDataList";
            this.DeviceDataOpenDeviceDataList.Tag = "TXT=OPEN_OPERAND_DATA_LIST_0";
            this.DeviceDataOpenDeviceDataList.Text = "&Open Device Data List";
            this.DeviceDataOpenDeviceDataList.Click += new System.EventHandler(this.DeviceDataOpenDeviceDataList_Click);
            // 
            // DeviceDataNewDeviceData
            // 
            this.DeviceDataNewDeviceData.Name = "DeviceDataNewDeviceData";
            this.DeviceDataNewDeviceData.Tag = "TXT=NEW_OPERAND_DATA";
            this.DeviceDataNewDeviceData.Text = "&New Device Data";
            this.DeviceDataNewDeviceData.Click += new System.EventHandler(this.DeviceDataNewDeviceData_Click);
            // 
            // DeviceDataDeleteAll
            // 
            this.DeviceDataDeleteAll.Name = "DeviceDataDeleteAll";
            this.DeviceDataDeleteAll.Tag = "TXT=DELETE_ALL";
            this.DeviceDataDeleteAll.Text = "&Delete All";
            this.DeviceDataDeleteAll.Click += new System.EventHandler(this.DeviceDataDeleteAll_Click);
            // 
            // DeviceDataHelp
            // 
            this.DeviceDataHelp.AlternateShortCutText = "F1";
            this.DeviceDataHelp.Image = global::WINDLDR.Properties.Resources.Help16;
            this.DeviceDataHelp.Name = "DeviceDataHelp";
            this.DeviceDataHelp.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.DeviceDataHelp.Tag = "TXT=HELP_1";

            this.DeviceDataHelp.Text = "&Help";
            this.DeviceDataHelp.Click += new System.EventHandler(this.DeviceDataHelp_Click);
            // 
            // contextMenuTextManager
            // 
            this.contextMenuTextManager.AutoExpandOnClick = true;
            this.contextMenuTextManager.CanCustomize = false;
            this.contextMenuTextManager.Name = "contextMenuTextManager";
            this.contextMenuTextManager.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.editTextManager,
            this.helpTextManager});
            this.contextMenuTextManager.Text = "Text Manager";
            this.contextMenuTextManager.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.contextMenuTextManager_PopupOpen);
            // 
            // editTextManager
            // 
            this.editTextManager.Name = "editTextManager";
            this.editTextManager.Tag = "TXT=EDIT_1";
            this.editTextManager.Text = "&Edit";
            this.editTextManager.Click += new System.EventHandler(this.EditTextManager_Click);
            // 
            // helpTextManager
            // 
            this.helpTextManager.Name = "helpTextManager";
            this.helpTextManager.Tag = "TXT=HELP_1";
            this.helpTextManager.Text = "&Help";
            this.helpTextManager.Click += new System.EventHandler(this.HelpTextManager_Click);
            // 
            // TagEditor
            // 
            this.TagEditor.AutoExpandOnClick = true;
            this.TagEditor.Name = "TagEditor";
            this.TagEditor.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.TagEditorEdit});
            this.TagEditor.Text = "Tag Editor";
            // 
            // TagEditorEdit
            // 
            this.TagEditorEdit.Name = "TagEditorEdit";
            this.TagEditorEdit.Tag = "TXT=EDIT_1";
            this.TagEditorEdit.Text = "&Edit";
            this.TagEditorEdit.Click += new System.EventHandler(this.EditFAS_Click);
            // 
            // ProgramSubroutine
            // 
            this.ProgramSubroutine.AutoExpandOnClick = true;
            this.ProgramSubroutine.Name = "ProgramSubroutine";
            this.ProgramSubroutine.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ProgSubNew,
            this.ProgSubDeleteAll,
            this.ProgSubImport,
            this.ProgSubHelp});
            this.ProgramSubroutine.Text = "Subroutine";
            this.ProgramSubroutine.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.ProgramSubroutine_PopupOpen);
            // 
            // ProgSubNew
            // 
            this.ProgSubNew.Name = "ProgSubNew";
            this.ProgSubNew.Tag = "TXT=NEW_0";
            this.ProgSubNew.Text = "&New";
            this.ProgSubNew.Click += new System.EventHandler(this.ProgSubNew_Click);
            // 
            // ProgSubDeleteAll
            // 
            this.ProgSubDeleteAll.Name = "ProgSubDeleteAll";
            this.ProgSubDeleteAll.Tag = "TXT=DELETE_ALL";
            this.ProgSubDeleteAll.Text = "Delete &All";
            this.ProgSubDeleteAll.Click += new System.EventHandler(this.ProgSubDeleteAll_Click);
            // 
            // ProgSubImport
            // 
            this.ProgSubImport.Name = "ProgSubImport";
            this.ProgSubImport.Tag = "TXT=IMPORT_1";
            this.ProgSubImport.Text = "&Import";
            this.ProgSubImport.Click += new System.EventHandler(this.ProgSubImport_Click);
            // 
            // ProgSubHelp
            // 
            this.ProgSubHelp.Image = global::WINDLDR.Properties.Resources.Help16;
            this.ProgSubHelp.Name = "ProgSubHelp";
            this.ProgSubHelp.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.ProgSubHelp.Tag = "TXT=HELP_1";
            this.ProgSubHelp.Text = "&Help";
            this.ProgSubHelp.Click += new System.EventHandler(this.ProgSubHelp_Click);
            // 
            // contextMenuMainUserDefinedMacros
            // 
            this.contextMenuMainUserDefinedMacros.AutoExpandOnClick = true;
            this.contextMenuMainUserDefinedMacros.Name = "contextMenuMainUserDefinedMacros";
            this.contextMenuMainUserDefinedMacros.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.udefMacroNew,
            this.udefMacroImport,
            this.udefMacroAllDelete,
            this.udefMacroHelp});
            this.contextMenuMainUserDefinedMacros.Text = "User-defined Macros";
            this.contextMenuMainUserDefinedMacros.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.contextMenuMainUserDefinedMacros_PopupOpen);
            // 
            // udefMacroNew
            // 
            this.udefMacroNew.Name = "udefMacroNew";
            this.udefMacroNew.Tag = "TXT=NEW_0";
            this.udefMacroNew.Text = "&New";
            this.udefMacroNew.Click += new System.EventHandler(this.udefMacroNew_Click);
            // 
            // udefMacroImport
            // 
            this.udefMacroImport.Name = "udefMacroImport";
            this.udefMacroImport.Tag = "TXT=IMPORT_1";
            this.udefMacroImport.Text = "&Import";
            this.udefMacroImport.Click += new System.EventHandler(this.udefMacroImport_Click);
            // 
            // udefMacroAllDelete
            // 
            this.udefMacroAllDelete.Name = "udefMacroAllDelete";
            this.udefMacroAllDelete.Tag = "TXT=DELETE_ALL";
            this.udefMacroAllDelete.Text = "&DeleteAll";
            this.udefMacroAllDelete.Click += new System.EventHandler(this.udefMacroAllDelete_Click);
            // 
            // udefMacroHelp
            // 
            this.udefMacroHelp.Image = global::WINDLDR.Properties.Resources.Help16;
            this.udefMacroHelp.Name = "udefMacroHelp";
            this.udefMacroHelp.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.udefMacroHelp.Tag = "TXT=HELP_1";
            this.udefMacroHelp.Text = "&help";
            this.udefMacroHelp.Click += new System.EventHandler(this.udefMacroHelp_Click);
            // 
            // contextMenuUserDefinedMacro
            // 
            this.contextMenuUserDefinedMacro.AutoExpandOnClick = true;
            this.contextMenuUserDefinedMacro.CanCustomize = false;
            this.contextMenuUserDefinedMacro.Name = "contextMenuUserDefinedMacro";
            this.contextMenuUserDefinedMacro.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.udefMacroEdit,
            this.udefMacroDelete,
            this.udefMacroProperty,
            this.udefMacroArgListWindow});
            this.contextMenuUserDefinedMacro.Text = "UserDefinedMacro";
            this.contextMenuUserDefinedMacro.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.contextMenuUserDefinedMacro_PopupOpen);
            // 
            // udefMacroEdit
            // 
            this.udefMacroEdit.Name = "udefMacroEdit";
            this.udefMacroEdit.Text = "&Edit";
            this.udefMacroEdit.Click += new System.EventHandler(this.udefMacroEdit_Click);
            // 
            // udefMacroDelete
            // 
            this.udefMacroDelete.Name = "udefMacroDelete";
            this.udefMacroDelete.Text = "&Delete";
            this.udefMacroDelete.Click += new System.EventHandler(this.udefMacroDelete_Click);
            // 
            // udefMacroProperty
            // 
            this.udefMacroProperty.Name = "udefMacroProperty";
            this.udefMacroProperty.Text = "&Property";
            this.udefMacroProperty.Click += new System.EventHandler(this.udefMacroProperty_Click);
            // 
            // udefMacroArgListWindow
            // 
            this.udefMacroArgListWindow.Name = "udefMacroArgListWindow";
            this.udefMacroArgListWindow.Text = "&Open User-defined Macro Allocation of Arguments List Window";
            this.udefMacroArgListWindow.Click += new System.EventHandler(this.udefMacroArgListWindow_Click);
            // 
            // ContextMenuProgram
            // 
            this.ContextMenuProgram.AutoExpandOnClick = true;
            this.ContextMenuProgram.Name = "ContextMenuProgram";
            this.ContextMenuProgram.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ProgramImport,
            this.ProgramHelp});
            this.ContextMenuProgram.Tag = "TXT=HELP_1";
            this.ContextMenuProgram.Text = "Programs";
            this.ContextMenuProgram.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.ContextMenuProgram_PopupOpen);
            // 
            // ProgramImport
            // 
            this.ProgramImport.Name = "ProgramImport";
            this.ProgramImport.Tag = "TXT=IMPORT_1";
            this.ProgramImport.Text = "&Import";
            this.ProgramImport.Click += new System.EventHandler(this.ProgramImport_Click);
            // 
            // ProgramHelp
            // 
            this.ProgramHelp.Name = "ProgramHelp";
            this.ProgramHelp.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.ProgramHelp.Tag = "TXT=HELP_1";

            this.ProgramHelp.Text = "&Help";
            this.ProgramHelp.Click += new System.EventHandler(this.ProgramHelp_Click);
            // 
            // CustomMonitorSubItem
            // 
            this.CustomMonitorSubItem.AutoExpandOnClick = true;
            this.CustomMonitorSubItem.Name = "CustomMonitorSubItem";
            this.CustomMonitorSubItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.CMSIOpen,
            this.CMSIDelete,
            this.CMSIRename,
            this.CMSIExport});
            this.CustomMonitorSubItem.Text = "Custom Monitor SubItem";
            this.CustomMonitorSubItem.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.CustomMonitorSubItem_PopupOpen);
            // 
            // CMSIOpen
            // 
            this.CMSIOpen.Name = "CMSIOpen";
            this.CMSIOpen.Tag = "TXT=OPEN_0";
            this.CMSIOpen.Text = "&Open";
            this.CMSIOpen.Click += new System.EventHandler(this.CMSIOpen_Click);
            // 
            // CMSIDelete
            // 
            this.CMSIDelete.Name = "CMSIDelete";
            this.CMSIDelete.Tag = "TXT=DELETE_1";
            this.CMSIDelete.Text = "&Delete";
            this.CMSIDelete.Click += new System.EventHandler(this.CMSIDelete_Click);
            // 
            // CMSIRename
            // 
            this.CMSIRename.Name = "CMSIRename";
            this.CMSIRename.Tag = "TXT=RENAME_0";
            this.CMSIRename.Text = "&Rename";
            this.CMSIRename.Click += new System.EventHandler(this.CMSIRename_Click);
            // 
            // CMSIExport
            // 
            this.CMSIExport.Name = "CMSIExport";
            this.CMSIExport.Tag = "TXT=EXPORT_0";
            this.CMSIExport.Text = "&Export";
            this.CMSIExport.Click += new System.EventHandler(this.CMSIExport_Click);
            // 
            // SubDeviceData
            // 
            this.SubDeviceData.AutoExpandOnClick = true;
            this.SubDeviceData.Name = "SubDeviceData";
            this.SubDeviceData.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.SDDEdit,
            this.SSDDelete,
            this.SSDWritePLCData,
            this.SDDReadPLCData,
            this.SDDExport});
            this.SubDeviceData.Text = "Sub Device Data";
            this.SubDeviceData.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.SubDeviceData_PopupOpen);
            // 
            // SDDEdit
            // 
            this.SDDEdit.Name = "SDDEdit";
            this.SDDEdit.Tag = "TXT=EDIT_1";
            this.SDDEdit.Text = "&Edit";
            this.SDDEdit.Click += new System.EventHandler(this.SDDEdit_Click);
            // 
            // SSDDelete
            // 
            this.SSDDelete.Name = "SSDDelete";
            this.SSDDelete.Tag = "TXT=DELETE_1";
            this.SSDDelete.Text = "&Delete";
            this.SSDDelete.Click += new System.EventHandler(this.SSDDelete_Click);
            // 
            // SSDWritePLCData
            // 
            this.SSDWritePLCData.Name = "SSDWritePLCData";
            this.SSDWritePLCData.Tag = "TXT=WRITE_TO_THE_PLC_0";
            this.SSDWritePLCData.Text = "&Write data to the PLC";
            this.SSDWritePLCData.Click += new System.EventHandler(this.SSDWritePLCData_Click);
            // 
            // SDDReadPLCData
            // 
            this.SDDReadPLCData.Name = "SDDReadPLCData";
            this.SDDReadPLCData.Tag = "TXT=READ_DATA_FROM_THE_PLC_0";
            this.SDDReadPLCData.Text = "&Read data from the PLC";
            this.SDDReadPLCData.Click += new System.EventHandler(this.SDDReadPLCData_Click);
            // 
            // SDDExport
            // 
            this.SDDExport.Name = "SDDExport";
            this.SDDExport.Tag = "TXT=EXPORT_0";
            this.SDDExport.Text = "Export";
            this.SDDExport.Click += new System.EventHandler(this.SDDExport_Click);
            // 
            // CMBookmark
            // 
            this.CMBookmark.AutoExpandOnClick = true;
            this.CMBookmark.Name = "CMBookmark";
            this.CMBookmark.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BookmarkReset,
            this.BookmarkJumpTo,
            this.BookmarkRename,
            this.BookmarkHelp});
            this.CMBookmark.Text = "Bookmark";
            this.CMBookmark.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.CMBookmark_PopupOpen);
            // 
            // BookmarkReset
            // 
            this.BookmarkReset.Name = "BookmarkReset";
            this.BookmarkReset.Tag = "TXT=RESET_1";
            this.BookmarkReset.Text = "&Reset";
            this.BookmarkReset.Click += new System.EventHandler(this.BookmarkReset_Click);
            // 
            // BookmarkJumpTo
            // 
            this.BookmarkJumpTo.Name = "BookmarkJumpTo";
            this.BookmarkJumpTo.Tag = "TXT=JUMP_TO_2";
            this.BookmarkJumpTo.Text = "&Jump To";
            this.BookmarkJumpTo.Click += new System.EventHandler(this.BookmarkJumpTo_Click);
            // 
            // BookmarkRename
            // 
            this.BookmarkRename.Name = "BookmarkRename";
            this.BookmarkRename.Tag = "TXT=RENAME_1";
            this.BookmarkRename.Text = "R&ename";
            this.BookmarkRename.Click += new System.EventHandler(this.BookmarkRename_Click);
            // 
            // BookmarkHelp
            // 
            this.BookmarkHelp.Image = global::WINDLDR.Properties.Resources.Help16;
            this.BookmarkHelp.Name = "BookmarkHelp";
            this.BookmarkHelp.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.BookmarkHelp.Tag = "TXT=HELP_1";
            this.BookmarkHelp.Text = "&Help";
            this.BookmarkHelp.Click += new System.EventHandler(this.BookmarkHelp_Click);
            // 
            // contextMenuScriptManager
            // 
            this.contextMenuScriptManager.AutoExpandOnClick = true;
            this.contextMenuScriptManager.Name = "contextMenuScriptManager";
            this.contextMenuScriptManager.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.editScriptManager,
            this.helpScriptManager});
            this.contextMenuScriptManager.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.contextMenuScriptManager_PopupOpen);
            // 
            // editScriptManager
            // 
            this.editScriptManager.Name = "editScriptManager";
            this.editScriptManager.Text = "&Edit";
            this.editScriptManager.Click += new System.EventHandler(this.EditScriptManager_Click);
            // 
            // helpScriptManager
            // 
            this.helpScriptManager.Name = "helpScriptManager";
            this.helpScriptManager.Text = "&Help";
            this.helpScriptManager.Click += new System.EventHandler(this.HelpScriptManager_Click);
            // 
            // contextMenuRecipe
            // 
            this.contextMenuRecipe.AutoExpandOnClick = true;
            this.contextMenuRecipe.Name = "contextMenuRecipe";
            this.contextMenuRecipe.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.addRecipe,
            this.deleteAllRecipe,
            this.helpRecipe});
            this.contextMenuRecipe.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.ContextMenuRecipe_PopupOpen);
            // 
            // addRecipe
            // 
            this.addRecipe.Name = "addRecipe";
            this.addRecipe.Tag = "TXT=ADD_0";
            this.addRecipe.Text = "&Add";
            this.addRecipe.Click += new System.EventHandler(this.AddRecipe_Click);
            // 
            // deleteAllRecipe
            // 
            this.deleteAllRecipe.Name = "deleteAllRecipe";
            this.deleteAllRecipe.Tag = "TXT=DELETE_ALL";
            this.deleteAllRecipe.Text = "&Delete All";
            this.deleteAllRecipe.Click += new System.EventHandler(this.DeleteAllRecipe_Click);
            // 
            // helpRecipe
            // 
            this.helpRecipe.BeginGroup = true;
            this.helpRecipe.Name = "helpRecipe";
            this.helpRecipe.Tag = "TXT=HELP_1";
            this.helpRecipe.Text = "&Help";
            this.helpRecipe.Click += new System.EventHandler(this.HelpRecipe_Click);
            // 
            // contextMenuWebPageEditor
            // 
            this.contextMenuWebPageEditor.AutoExpandOnClick = true;
            this.contextMenuWebPageEditor.CanCustomize = false;
            this.contextMenuWebPageEditor.Name = "contextMenuWebPageEditor";
            this.contextMenuWebPageEditor.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.newOnWebPageEditor,
            this.deleteAllOnWebPageEditor,
            this.helpWebPageEditor});
            this.contextMenuWebPageEditor.Text = "Web Page Editor";
            this.contextMenuWebPageEditor.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.ContextMenuWebPageEditor_PopupOpen);
            // 
            // newOnWebPageEditor
            // 
            this.newOnWebPageEditor.Name = "newOnWebPageEditor";
            this.newOnWebPageEditor.Tag = "TXT=NEW_0";
            this.newOnWebPageEditor.Text = "&New";
            this.newOnWebPageEditor.Click += new System.EventHandler(this.NewOnWebPageEditor_Click);
            // 
            // deleteAllOnWebPageEditor
            // 
            this.deleteAllOnWebPageEditor.Name = "deleteAllOnWebPageEditor";
            this.deleteAllOnWebPageEditor.Tag = "TXT=DELETE_ALL";
            this.deleteAllOnWebPageEditor.Text = "&Delete All";
            this.deleteAllOnWebPageEditor.Click += new System.EventHandler(this.DeleteAllOnWebPageEditor_Click);
            // 
            // helpWebPageEditor
            // 
            this.helpWebPageEditor.BeginGroup = true;
            this.helpWebPageEditor.Name = "helpWebPageEditor";
            this.helpWebPageEditor.Tag = "TXT=HELP_1";
            this.helpWebPageEditor.Text = "&Help";
            this.helpWebPageEditor.Click += new System.EventHandler(this.HelpWebPageEditor_Click);
            // 
            // contextMenuOnVideo
            // 
            this.contextMenuOnVideo.AutoExpandOnClick = true;
            this.contextMenuOnVideo.CanCustomize = false;
            this.contextMenuOnVideo.Name = "contextMenuOnVideo";
            this.contextMenuOnVideo.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ImportFilesOnVideo,
            this.DeleteAllOnVideo});
            this.contextMenuOnVideo.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.ContextMenuOnVideo_PopupOpen);
            // 
            // ImportFilesOnVideo
            // 
            this.ImportFilesOnVideo.Name = "ImportFilesOnVideo";
            this.ImportFilesOnVideo.Tag = "TXT=IMPORT_FILES";
            this.ImportFilesOnVideo.Text = "&Import";
            this.ImportFilesOnVideo.Click += new System.EventHandler(this.ImportFilesOnVideo_Click);
            // 
            // DeleteAllOnVideo
            // 
            this.DeleteAllOnVideo.Name = "DeleteAllOnVideo";
            this.DeleteAllOnVideo.Tag = "TXT=DELETE_ALL";
            this.DeleteAllOnVideo.Text = "&Delete All";


            this.DeleteAllOnVideo.Click += new System.EventHandler(this.DeleteAllOnVideo_Click);
            // 
            // contextMenuOnImage
            // 
            this.contextMenuOnImage.AutoExpandOnClick = true;
            this.contextMenuOnImage.CanCustomize = false;
            this.contextMenuOnImage.Name = "contextMenuOnImage";
            this.contextMenuOnImage.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ImportFilesOnImage,
            this.DeleteAllOnImage,
            this.SymbolFactoryOnImage});
            this.contextMenuOnImage.Text = "Video";
            this.contextMenuOnImage.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.ContextMenuOnImage_PopupOpen);
            // 
            // ImportFilesOnImage
            // 
            this.ImportFilesOnImage.Name = "ImportFilesOnImage";
            this.ImportFilesOnImage.Tag = "TXT=IMPORT_FILES";
            this.ImportFilesOnImage.Text = "&Import";
            this.ImportFilesOnImage.Click += new System.EventHandler(this.ImportFilesOnImage_Click);
            // 
            // DeleteAllOnImage
            // 
            this.DeleteAllOnImage.Name = "DeleteAllOnImage";
            this.DeleteAllOnImage.Tag = "TXT=DELETE_ALL";
            this.DeleteAllOnImage.Text = "&Delete All";
            this.DeleteAllOnImage.Click += new System.EventHandler(this.DeleteAllOnImage_Click);
            // 
            // SymbolFactoryOnImage
            // 
            this.SymbolFactoryOnImage.Name = "SymbolFactoryOnImage";
            this.SymbolFactoryOnImage.Tag = "TXT=SYMBOL_FACTORY_0";
            this.SymbolFactoryOnImage.Text = "&Symbol Factory";
            this.SymbolFactoryOnImage.Click += new System.EventHandler(this.SymbolFactoryOnImage_Click);
            // 
            // contextMenuOnLamp
            // 
            this.contextMenuOnLamp.AutoExpandOnClick = true;
            this.contextMenuOnLamp.CanCustomize = false;
            this.contextMenuOnLamp.Name = "contextMenuOnLamp";
            this.contextMenuOnLamp.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ImportFilesOnLamp,
            this.DeleteAllFilesOnLamp,
            this.SymbolFactoryOnLamp});
            this.contextMenuOnLamp.Text = "Lamp";
            this.contextMenuOnLamp.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.ContextMenuOnLamp_PopupOpen);
            // 
            // ImportFilesOnLamp
            // 
            this.ImportFilesOnLamp.Name = "ImportFilesOnLamp";
            this.ImportFilesOnLamp.Tag = "TXT=IMPORT_FILES";
            this.ImportFilesOnLamp.Text = "&Import";
            this.ImportFilesOnLamp.Click += new System.EventHandler(this.ImportFilesOnLamp_Click);
            // 
            // DeleteAllFilesOnLamp
            // 
            this.DeleteAllFilesOnLamp.Name = "DeleteAllFilesOnLamp";
            this.DeleteAllFilesOnLamp.Tag = "TXT=DELETE_ALL";
            this.DeleteAllFilesOnLamp.Text = "&Delete All";
            this.DeleteAllFilesOnLamp.Click += new System.EventHandler(this.DeleteAllOnLamp_Click);
            // 
            // SymbolFactoryOnLamp
            // 
            this.SymbolFactoryOnLamp.Name = "SymbolFactoryOnLamp";
            this.SymbolFactoryOnLamp.Tag = "TXT=SYMBOL_FACTORY_0";
            this.SymbolFactoryOnLamp.Text = "&SymbolFactory";
            this.SymbolFactoryOnLamp.Click += new System.EventHandler(this.SymbolFactoryOnLamp_Click);
            // 
            // contextMenuOnSwitch
            // 
            this.contextMenuOnSwitch.AutoExpandOnClick = true;
            this.contextMenuOnSwitch.CanCustomize = false;
            this.contextMenuOnSwitch.Name = "contextMenuOnSwitch";
            this.contextMenuOnSwitch.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ImportFilesOnSwitch,
            this.DeleteAllOnSwitch,
            this.SymbolFactoryOnSwitch});
            this.contextMenuOnSwitch.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.ContextMenuOnSwitch_PopupOpen);
            // 
            // ImportFilesOnSwitch
            // 
            this.ImportFilesOnSwitch.Name = "ImportFilesOnSwitch";
            this.ImportFilesOnSwitch.Tag = "TXT=IMPORT_FILES";
            this.ImportFilesOnSwitch.Text = "&Import";
            this.ImportFilesOnSwitch.Click += new System.EventHandler(this.ImportFilesOnSwitch_Click);
            // 
            // DeleteAllOnSwitch
            // 
            this.DeleteAllOnSwitch.Name = "DeleteAllOnSwitch";
            this.DeleteAllOnSwitch.Tag = "TXT=DELETE_ALL";
            this.DeleteAllOnSwitch.Text = "&Delete All";
            this.DeleteAllOnSwitch.Click += new System.EventHandler(this.DeleteAllOnSwitch_Click);
            // 
            // SymbolFactoryOnSwitch
            // 
            this.SymbolFactoryOnSwitch.Name = "SymbolFactoryOnSwitch";
            this.SymbolFactoryOnSwitch.Tag = "TXT=SYMBOL_FACTORY_0";
            this.SymbolFactoryOnSwitch.Text = "&SymbolFactory";
            this.SymbolFactoryOnSwitch.Click += new System.EventHandler(this.SymbolFactoryOnSwitch_Click);
            // 
            // contextMenuPageFile
            // 
            this.contextMenuPageFile.CanCustomize = false;
            this.contextMenuPageFile.Name = "contextMenuPageFile";
            this.contextMenuPageFile.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.EditPageFile,
            this.DeletePageFile});
            // 
            // EditPageFile
            // 
            this.EditPageFile.Name = "EditPageFile";
            this.EditPageFile.Tag = "TXT=EDIT_1";
            this.EditPageFile.Text = "&Edit";
            this.EditPageFile.Click += new System.EventHandler(this.EditPageFile_Click);
            // 
            // DeletePageFile
            // 
            this.DeletePageFile.Name = "DeletePageFile";
            this.DeletePageFile.Tag = "TXT=DELETE_1";
            this.DeletePageFile.Text = "&Delete";
            this.DeletePageFile.Click += new System.EventHandler(this.DeleteSelectedFile_Click);
            // 
            // contextMenuResouceFiles
            // 
            this.contextMenuResouceFiles.CanCustomize = false;
            this.contextMenuResouceFiles.Name = "contextMenuResouceFiles";
            this.contextMenuResouceFiles.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.viewImageVideo,
            this.deleteImageVideo});
            // 
            // viewImageVideo
            // 
            this.viewImageVideo.Name = "viewImageVideo";
            this.viewImageVideo.Tag = "TXT=VIEW_1";
            this.viewImageVideo.Text = "&View";
            this.viewImageVideo.Click += new System.EventHandler(this.ViewFile_Click);
            // 
            // deleteImageVideo
            // 
            this.deleteImageVideo.Name = "deleteImageVideo";
            this.deleteImageVideo.Tag = "TXT=DELETE_1";
            this.deleteImageVideo.Text = "&Delete";
            this.deleteImageVideo.Click += new System.EventHandler(this.DeleteSelectedFile_Click);
            // 
            // contextMenuWebPagerEditorSystemFiles
            // 
            this.contextMenuWebPagerEditorSystemFiles.CanCustomize = false;
            this.contextMenuWebPagerEditorSystemFiles.Name = "contextMenuWebPagerEditorSystemFiles";
            this.contextMenuWebPagerEditorSystemFiles.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.viewWebPagerEditorSystemFiles});
            // 
            // viewWebPagerEditorSystemFiles
            // 
            this.viewWebPagerEditorSystemFiles.Name = "viewWebPagerEditorSystemFiles";
            this.viewWebPagerEditorSystemFiles.Tag = "TXT=VIEW_1";
            this.viewWebPagerEditorSystemFiles.Text = "&View";
            this.viewWebPagerEditorSystemFiles.Click += new System.EventHandler(this.ViewFile_Click);
            // 
            // contextMenuftpServerManager
            // 
            this.contextMenuftpServerManager.Name = "contextMenuftpServerManager";
            this.contextMenuftpServerManager.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.editFtpServerManager});
            this.contextMenuftpServerManager.Tag = "TXT=EDIT_1";

            this.contextMenuftpServerManager.Text = "&Edit";
            this.contextMenuftpServerManager.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.contextMenuFtpServerManager_PopupOpen);
            // 
            // editFtpServerManager
            // 
            this.editFtpServerManager.Name = "editFtpServerManager";
            this.editFtpServerManager.Tag = "TXT=EDIT_1";
            this.editFtpServerManager.Text = "&Edit";
            this.editFtpServerManager.Click += new System.EventHandler(this.FTPServerManager_Click);
            // 
            // exportProgram
            // 
            this.exportProgram.Enabled = false;
            this.exportProgram.Name = "exportProgram";
            this.exportProgram.Text = "E&xport";
            this.exportProgram.Click += new System.EventHandler(this.exportProgram_Click);
            // 
            // setProgramBookmark
            // 
            this.setProgramBookmark.Name = "setProgramBookmark";
            this.setProgramBookmark.Text = "&Set Bookmark";
            // 
            // helpOnSubroutine
            // 
            this.helpOnSubroutine.BeginGroup = true;
            this.helpOnSubroutine.Name = "helpOnSubroutine";
            this.helpOnSubroutine.Text = "&Help";
            this.helpOnSubroutine.Click += new System.EventHandler(this.helpOnSubroutines_Click);
            // 
            // resetBookmark
            // 
            this.resetBookmark.Name = "resetBookmark";
            // 
            // jumpToBookmark
            // 
            this.jumpToBookmark.Name = "jumpToBookmark";
            // 
            // renameBookmark
            // 
            this.renameBookmark.Name = "renameBookmark";
            // 
            // helpOnBookmarks
            // 
            this.helpOnBookmarks.Name = "helpOnBookmarks";
            // 
            // contextMenuEmail
            // 
            this.contextMenuEmail.AutoExpandOnClick = true;
            this.contextMenuEmail.CanCustomize = false;
            this.contextMenuEmail.Name = "contextMenuEmail";
            this.contextMenuEmail.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.editEmail,
            this.deleteEmail});
            // 
            // editEmail
            // 
            this.editEmail.Name = "editEmail";
            this.editEmail.Tag = "TXT=EDIT_1";
            this.editEmail.Text = "&Edit";
            this.editEmail.Click += new System.EventHandler(this.EditEmail_Click);
            // 
            // deleteEmail
            // 
            this.deleteEmail.Name = "deleteEmail";
            this.deleteEmail.Text = "&Delete";
            this.deleteEmail.Click += new System.EventHandler(this.DeleteEmail_Click);
            // 
            // setMainProgramBookmark
            // 
            this.setMainProgramBookmark.Name = "setMainProgramBookmark";
            this.setMainProgramBookmark.Text = "&Set bookmark";
            this.setMainProgramBookmark.Click += new System.EventHandler(this.SetNewBookmark_Click);
            // 
            // buttonItem1
            // 
            this.buttonItem1.Name = "buttonItem1";

            // 
            // contextMenuHMIFunction
            // 
            this.contextMenuHMIFunction.AutoExpandOnClick = true;
            this.contextMenuHMIFunction.CanCustomize = false;
            this.contextMenuHMIFunction.Name = "contextMenuHMIFunction";
            this.contextMenuHMIFunction.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.hmiFunctionOpen});
            // 
            // hmiFunctionOpen
            // 
            this.hmiFunctionOpen.Name = "hmiFunctionOpen";
            this.hmiFunctionOpen.Text = "&Open";
            this.hmiFunctionOpen.Tag = "TXT=OPEN_0;";
            this.hmiFunctionOpen.Click += new System.EventHandler(this.hmiFunctionOpen_click);

            // 
            // ProjectWindow
            // 
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.trvProjectWindow);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ProjectWindow";
            this.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.Size = new System.Drawing.Size(406, 603);
            this.Tag = "TXT=PROJECT_WINDOW_0;";
            this.Load += new System.EventHandler(this.ProjectWindow_Load);
            this.Enter += new System.EventHandler(this.ProjectWindow_Enter);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ProjectWindow_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.trvProjectWindow)).EndInit();
            this.trvProjectWindow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
