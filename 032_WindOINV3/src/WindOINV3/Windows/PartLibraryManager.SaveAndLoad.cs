/*
 * Manages the part library window's custom, standard and sample libraries: it deletes parts from
 * the open custom library screen, builds the tree's right-click menus and opens the node picked
 * there, and creates new custom libraries. It also saves and reloads each library's files in a
 * per-library folder under partLibraryPath or sampleLibraryPath. A save writes the screen file,
 * the Library.pli name list, bitmap data, message files and the script file, always pointing
 * SerializationManager.GetSavedLibraryFolder at the target folder first. Loading fills the shared
 * partLibPicturBrowser, pictureDataPool, partLibMessageBrowser and partLibScriptPool fields that
 * GetFont and the picture manager read afterwards. GetScreenComponetsCount supplies the object
 * count written at the head of Library.pli.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using WINDLDR;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager.Interfaces;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;
using WindOINV3.PictureManager.Handlers;
using WindOINV3.Serialization;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.ProjectDB;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WindOINV3.Windows
{
    internal partial class PartLibraryManager : IDisposable
    {
        /// <summary>
        /// Asks before deleting each selected part and then rebuilds and redraws the custom library
        /// screen. The refresh and the IsNeedSavePardLib flag run after either branch whatever the
        /// user answered. With no selection the else branch runs an empty loop and only does that
        /// refresh.
        /// </summary>
        private void DeleteSeleteComponentsInPartLibScreen()
        {
            ConfirmationDialogBoxResult result = ConfirmationDialogBoxResult.Cancel;
            if (customLibraryScreen.DrawObject.SelectedComponents.Count == 1)
            {
                // A single selection gets a plain OK/Cancel box, with the part name put in place
                // of "{0}" in the warning text.
                if(MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_DELETE_WRNNING_50").Replace("{0}", customLibraryScreen.DrawObject.SelectedComponents[0].GetComponent().Name), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    DeleteObjectFromCustomLibScreen(customLibraryScreen.DrawObject.SelectedComponents[0].GetComponent());
                    customLibraryScreen.DrawObject.SelectedComponents.Clear();
                }
            }
            else
            {
                // Two or more selected parts use the Yes/No/YesToAll/NoToAll dialog, so the user
                // can answer once for the rest of the selection.
                ConfirmationMessageBoxHandler confirmationHandler = new ConfirmationMessageBoxHandler();
                confirmationHandler.ConfirmationMessageBox.Text = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
                for (int i = 0; i < customLibraryScreen.DrawObject.SelectedComponents.Count; i++)
                {
                    // After YesToAll, result keeps that value, so every later part is deleted
                    // without showing the dialog again.
                    if (result != ConfirmationDialogBoxResult.YesToAll)
                    {
                        confirmationHandler.ShowConformationDialog(XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_DELETE_WRNNING_50").Replace("{0}", customLibraryScreen.DrawObject.SelectedComponents[i].GetComponent().Name));
                        result = confirmationHandler.Result;
                        // On NoToAll the loop ends without deleting this or any remaining part.
                        // On No only this part is skipped.
                        if (confirmationHandler.Result == ConfirmationDialogBoxResult.NoToAll)
                        {
                            break;
                        }
                        else if (confirmationHandler.Result == ConfirmationDialogBoxResult.No)
                        {
                            continue;
                        }
                        else if (confirmationHandler.Result == ConfirmationDialogBoxResult.Cancel)
                        {
                            break;
                        }
                    }
                    // Deleting removes the entry from SelectedComponents, which shifts the next
                    // part down to index i. The i-- keeps the loop from skipping it. After No,
                    // nothing is removed, so i simply moves on to the next part.
                    DeleteObjectFromCustomLibScreen(customLibraryScreen.DrawObject.SelectedComponents[i].GetComponent());
                    customLibraryScreen.DrawObject.SelectedComponents.Remove(customLibraryScreen.DrawObject.SelectedComponents[i]);
                    i--;
                }
            }
            // Sets the screen's own component back on it and updates the drawing from its
            // ComponentList, so the removed parts disappear from the canvas before the redraw.
            customLibraryScreen.DrawObject.SetComponent((ScreenPropertyComponent)customLibraryScreen.DrawObject.GetComponent());
            CustomLibScreen.DrawObject.Update(((ScreenPropertyComponent)customLibraryScreen.DrawObject.GetComponent()).ComponentList);
            customLibraryScreen.DrawObject.IsNeedSavePardLib = true;
            CustomLibScreen.ReDrawActiveScreen(true, refreshCDC: false);
        }

        /// <summary>
        /// Picks the context menu before it opens, based on the type of tree node under a
        /// right-click. It also stores that node in currentSelectedNode, which
        /// btnContextMenuOpen_Click reads later. Any exception is logged and not rethrown.
        /// </summary>
        private void PartLibraryNavigationWindow_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // A click on empty space finds no cell, so the else branch clears the menu.
                    Cell cell = mainForm.wnvPartLibrary1.treeNavigation.GetCellAt(e.X, e.Y);
                    if (cell != null)
                    {
                        currentSelectedNode = cell.Parent;
                        switch (GetNavNodeType(cell.Parent))
                        {
                            case LibNodeType.StandardLibNode:
                                mainForm.wnvPartLibrary1.contextMenuBar1.SetContextMenuEx(mainForm.wnvPartLibrary1.treeNavigation, mainForm.wnvPartLibrary1.btnStandardNodeMenu);
                                break;
                            case LibNodeType.SampleLibNode:
                                mainForm.wnvPartLibrary1.contextMenuBar1.SetContextMenuEx(mainForm.wnvPartLibrary1.treeNavigation, mainForm.wnvPartLibrary1.btnSampleNodeMenu);
                                break;
                            case LibNodeType.CustomLibFolder:
                                if (!IsReadOnlyMode)
                                {
                                    // New and Import stay enabled only while there are fewer than
                                    // 64 custom libraries. For example, at 64 names both items are
                                    // greyed out.
                                    mainForm.wnvPartLibrary1.contextbtnFolderNewLib.Enabled = customLibNameList.Count < 64;
                                    mainForm.wnvPartLibrary1.contextbtnFolderImportLib.Enabled = customLibNameList.Count < 64;
                                    mainForm.wnvPartLibrary1.contextMenuBar1.SetContextMenuEx(mainForm.wnvPartLibrary1.treeNavigation, mainForm.wnvPartLibrary1.btnCustomFolderMenu);
                                }
                                else
                                {
                                    // In read-only mode the custom folder node shows no menu at
                                    // all.
                                    mainForm.wnvPartLibrary1.contextMenuBar1.SetContextMenuEx(mainForm.wnvPartLibrary1.treeNavigation, null);
                                }
                                break;
                            case LibNodeType.CustommLibNode:
                                if (!IsReadOnlyMode)
                                {
                                    mainForm.wnvPartLibrary1.contextbtnNodeNewLib.Enabled = customLibNameList.Count < 64;
                                    mainForm.wnvPartLibrary1.contextbtnNodeImportLib.Enabled = customLibNameList.Count < 64;
                                    mainForm.wnvPartLibrary1.contextMenuBar1.SetContextMenuEx(mainForm.wnvPartLibrary1.treeNavigation, mainForm.wnvPartLibrary1.btnCustomNodeMenu);
                                }
                                else
                                {
                                    // A custom library node in read-only mode still gets a menu,
                                    // but the read-only variant.
                                    mainForm.wnvPartLibrary1.contextMenuBar1.SetContextMenuEx(mainForm.wnvPartLibrary1.treeNavigation, mainForm.wnvPartLibrary1.btnComstomNodeMenu_ReadOnly);
                                }
                                break;
                            default:
                                mainForm.wnvPartLibrary1.contextMenuBar1.SetContextMenuEx(mainForm.wnvPartLibrary1.treeNavigation, null);
                                break;
                        }
                    }
                    else
                    {
                        mainForm.wnvPartLibrary1.contextMenuBar1.SetContextMenuEx(mainForm.wnvPartLibrary1.treeNavigation, null);
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Opens the node stored by the last right-click. Custom and sample nodes both go through
        /// OpenCustomLibrary and differ only in the currentLibState they set first. Any other node
        /// type does nothing. A failure in the lookup or the open is logged by the catch.
        /// </summary>
        private void btnContextMenuOpen_Click()
        {
            try
            {
                LibTreeNodeCollection libCommon = libTreeNodeList.Find(s => s.navNode == currentSelectedNode);
                switch (libCommon.nodeType)
                {
                    case LibNodeType.StandardLibNode:
                        currentLibState = PartLibState.STANDARD;
                        OpenStandardLibrary(libCommon.standardObjType, libCommon.nodeTypeName, libCommon.nodeName);
                        break;
                    case LibNodeType.CustommLibNode:
                        currentLibState = PartLibState.CUSTOM;
                        OpenCustomLibrary(libCommon.nodeName, true, false);
                        break;
                    case LibNodeType.SampleLibNode:
                        currentLibState = PartLibState.SAMPLE;
                        OpenCustomLibrary(libCommon.nodeName, true, false);
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Uses the message browser's DisplayTextGroupIndex as the text group and passes everything
        /// to the overload below.
        /// </summary>
        public void GetFont(int selectedTextID, ref Font tempFont, ref int fontIndex, eTextStyle textStyle, ref WindowsFontCDC winFontCDC, DrawScreen currentScreen)
        {
            GetFont(selectedTextID, WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, ref tempFont, ref fontIndex, textStyle, ref winFontCDC, currentScreen);
        }

        /// <summary>
        /// Resolves the font, font index and font settings for a text ID in a given text group, all
        /// through the ref parameters.
        /// </summary>
        public void GetFont(int selectedTextID, int textGroupId, ref Font tempFont, ref int fontIndex, eTextStyle textStyle, ref WindowsFontCDC winFontCDC, DrawScreen currentScreen)
        {
            // Text IDs are one-based while the dictionary key is zero-based. For example, text ID
            // 5 in group 2 is looked up as key (2, 4).
            Tuple<int, int> messageKey = Tuple.Create(textGroupId, selectedTextID - 1);
            if (PartLibMessageBrowser.MessageRefDic.ContainsKey(messageKey))
            {
                fontIndex = PartLibMessageBrowser.MessageRefDic[messageKey].FontIndex;
                tempFont = Helper.GetFont(PartLibMessageBrowser.MessageRefDic[messageKey].FontIndex, PartLibMessageBrowser.MessageRefDic[messageKey].WinFontCDC, textStyle, currentScreen.DrawSite.ScaleZoom);
                // Works on the result of Clone rather than the stored entry. FontInfo then comes
                // from the communication settings and FontColor from the message's own colour.
                winFontCDC = (WindowsFontCDC)PartLibMessageBrowser.MessageRefDic[messageKey].WinFontCDC.Clone();
                winFontCDC.FontInfo = WNVManager.Default.CommunicationCDC.m_dwFontInformation;
                winFontCDC.FontColor = PartLibMessageBrowser.MessageRefDic[messageKey].MessageColor;
            }
            else
            {
                // An unknown key falls back to font index 0 and a default WindowsFontCDC.
                fontIndex = 0;
                tempFont = Helper.GetFont(0, new WindowsFontCDC(), textStyle, currentScreen.DrawSite.ScaleZoom);
                winFontCDC = new WindowsFontCDC();
            }
        }

        /// <summary>
        /// Creates a new custom library node, its folder and a blank set of library files. It runs
        /// only when canDoNew is set.
        /// </summary>
        private void AddNewCustomPartLibrary()
        {
            if (canDoNew)
            {
                List<string> allExistingLibNames;
                allExistingLibNames = new List<string>(customLibNameList);
                // Disabled library names join the list of taken names, so the generated name does
                // not repeat one of them either.
                if (GlobalFunctions.DisableLibraryList != null)
                {
                    foreach (var item in GlobalFunctions.DisableLibraryList)
                    {
                        allExistingLibNames.Add(item);
                    }
                }
                string newLibraryName = Helper.GetNameWithNumber(PartLibraryConstants.TEMPLATE_DEFAULT_LIBRARY_NAME, allExistingLibNames);
                Node customLibNode = InitialNode(newLibraryName, IMAGE_LIB_FILE, true, true);
                customLibNode.Style.TextColor = Color.Black;
                customLibNode.NodeDoubleClick += (sender, e) => { CustomLibNode_DoubelClick(customLibNode); };
                LibTreeNodeCollection customLibFolderNode = libTreeNodeList.Find(s => s.navNode.Level == 0 && s.nodeType == LibNodeType.CustomLibFolder);
                customLibNameList.Add(newLibraryName);
                // customLibNameList is sorted right after the add, so the new name's index in it
                // is its alphabetical position. That index is used as the insert position under
                // the custom folder node, which keeps the tree children in the same order as the
                // list.
                customLibNameList.Sort();

                int indexInNameList = customLibNameList.FindIndex(s => s == newLibraryName);
                customLibFolderNode.navNode.Nodes.Insert(indexInNameList, customLibNode);
                // Custom nodes carry -1 cast to eEntityType as their standard object type. Only
                // standard nodes pass standardObjType on, in btnContextMenuOpen_Click.
                libTreeNodeList.Add(new LibTreeNodeCollection(customLibNode, newLibraryName, PartLibraryConstants.PART_LIB_CUSTOM, LibNodeType.CustommLibNode, (eEntityType)(-1)));
                mainForm.wnvPartLibrary1.treeNavigation.SelectNode(customLibNode);
                // The node is selected and put into rename mode right away, and also becomes
                // currentSelectedNode for later menu commands.
                ChangeNodeName(customLibNode);
                currentSelectedNode = customLibNode;

                string destPath = $"{partLibraryPath}{Path.DirectorySeparatorChar}{newLibraryName}";
                if (!Directory.Exists(destPath))
                {
                    Directory.CreateDirectory(destPath);
                }
                SaveBlankLibForNew(newLibraryName);
            }
        }

        /// <summary>
        /// Writes an empty library into the named folder: a "Base Screen" with no parts, and empty
        /// picture, message and script data. It uses the same files and order as SaveCustomPartLib.
        /// Nothing is written in read-only mode, and errors are logged.
        /// </summary>
        private void SaveBlankLibForNew(string libName)
        {
            try
            {
                if (!IsReadOnlyMode)
                {
                    // GetSavedLibraryFolder is set before any SaveScreen or other serialization
                    // call, so it names this library's folder for the whole save.
                    SerializationManager.Default.GetSavedLibraryFolder = () => { return $"{partLibraryPath}{Path.DirectorySeparatorChar}{libName}"; };
                    string libraryPath = $"{partLibraryPath}{Path.DirectorySeparatorChar}{libName}";
                    if (!Directory.Exists(libraryPath))
                        Directory.CreateDirectory(libraryPath);
                    DrawScreen drawscreen = new DrawScreen();
                    drawscreen.SetComponent(new ScreenPropertyComponent() { Type = "Base Screen" });
                    // The screen file name has the form Library_{nvVersionInLibFormat} with the
                    // project's screen data extension.
                    drawscreen.GetComponent().FilePath = $"{libraryPath}{Path.DirectorySeparatorChar}Library_{nvVersionInLibFormat}.{ConfigurationDataBase.Default.ProjectData.QueryScreendataFileExtn()}";
                    drawscreen.GetComponent().Title = libName;
                    SerializationManager.Default.SaveScreen(drawscreen.GetComponent(), true, false, true);
                    SaveCustomLibraryObjNameFile(libName, drawscreen);
                    (new BitmapDataFileSO(libName, true)).SaveBitmapDataFile(new PictureBrowserCDC(), true);
                    // Old message library files are removed before new ones are written, because
                    // loading counts those files to set the number of text groups.
                    ClearAllM2FBeforeSave(libraryPath);
                    SerializationManager.Default.SaveMessageLibraryDataFile(new MessageBrowserCDC(), libName, libraryPath, true);
                    SerializationManager.Default.SaveScriptFile(new SortedList<int, IScript>(), "Library", libraryPath);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Saves the open custom library screen and its picture, message and script data to its
        /// folder. It does nothing in read-only mode or when the current library is not custom, and
        /// errors are logged.
        /// </summary>
        private void SaveCustomPartLib(string libName)
        {
            try
            {
                if (!IsReadOnlyMode && CurrentLibState == PartLibState.CUSTOM)
                {
                    SerializationManager.Default.GetSavedLibraryFolder = () => { return $"{partLibraryPath}{Path.DirectorySeparatorChar}{libName}"; };
                    customLibraryScreen.DrawObject.SetComponent((ScreenPropertyComponent)customLibraryScreen.DrawObject.GetComponent());
                    string libraryPath = $"{partLibraryPath}{Path.DirectorySeparatorChar}{libName}";
                    if (!Directory.Exists(libraryPath))
                        Directory.CreateDirectory(libraryPath);
                    DrawScreen drawscreen = customLibraryScreen.DrawObject;
                    // O2F files in the folder are deleted before the screen file is written again.
                    DeleteO2FFileByLibPath(libraryPath);
                    drawscreen.GetComponent().FilePath = $"{libraryPath}{Path.DirectorySeparatorChar}Library_{nvVersionInLibFormat}.{ConfigurationDataBase.Default.ProjectData.QueryScreendataFileExtn()}";
                    drawscreen.GetComponent().Title = libName;
                    SerializationManager.Default.SaveScreen(drawscreen.GetComponent(), true, false, true);
                    SaveCustomLibraryObjNameFile(libName, customLibraryScreen.DrawObject);
                    (new BitmapDataFileSO(libName, true)).SaveBitmapDataFile(partLibPicturBrowser, true);
                    ClearAllM2FBeforeSave(libraryPath);
                    SerializationManager.Default.SaveMessageLibraryDataFile(PartLibMessageBrowser, libName, libraryPath, true);
                    SerializationManager.Default.SaveScriptFile(PartLibScriptPool, "Library", libraryPath);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Has no catch of its own, so a failure here reaches the try block of whichever save
        /// called it.
        /// </summary>
        private void ClearAllM2FBeforeSave(string libPath)
        {
            //delete all M2F file under this directory if there are any M2F files
            string[] files = Directory.GetFiles(libPath);
            foreach (var item in files)
            {
                // The match uses the last three characters of the full path, so it depends on the
                // extension being three characters long. The comparison is case-sensitive.
                if (item.Substring(item.Length - 3, 3) == ConfigurationDataBase.Default.ProjectData.QueryMessageDataLibraryFileExtn())
                {
                    System.IO.File.Delete(item);
                }
            }
        }

        /// <summary>
        /// Saves under currentLibName, so all the rules of SaveCustomPartLib still apply: nothing
        /// happens in read-only mode or outside the custom state.
        /// </summary>
        public void SaveCurrentCustomPartLib()
        {
            SaveCustomPartLib(currentLibName);
        }

        /// <summary>
        /// Overwrites Library.pli in UTF-8 with one count line, then an "index,name" line for each
        /// top-level component. If Components is null, the file is left empty.
        /// </summary>
        private void SaveCustomLibraryObjNameFile(string libName, DrawScreen screen)
        {
            try
            {
                using (StreamWriter file = new StreamWriter($"{partLibraryPath}{Path.DirectorySeparatorChar}{libName}{Path.DirectorySeparatorChar}Library.pli", false, System.Text.Encoding.UTF8))
                {
                    if (screen.Components != null)
                    {
                        List<IComponent> totalList = new List<IComponent>();
                        for (int i = 0; i < screen.Components.Count; i++)
                        {
                            totalList.Add(screen.Components[i].GetComponent());
                        }
                        // The count line comes from GetScreenComponetsCount, which counts parts
                        // inside groups and may stop early. It can therefore differ from the
                        // number of name lines that follow.
                        file.WriteLine(GetScreenComponetsCount(totalList));
                        for (int i = 0; i < totalList.Count; i++)
                        {
                            file.WriteLine($"{i},{totalList[i].Name}");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Uses the same counting rules as the first line of Library.pli, applied to the open
        /// custom library screen.
        /// </summary>
        public int GetCurrentLibTotalOBJNumber()
        {
            List<IComponent> totalList = new List<IComponent>();
            for (int i = 0; i < CustomLibScreen.DrawObject.Components.Count; i++)
            {
                totalList.Add(CustomLibScreen.DrawObject.Components[i].GetComponent());
            }
            return GetScreenComponetsCount(totalList);
        }

        /// <summary>
        /// Counts components, going down into groups recursively. For example, [Lamp, Button] gives
        /// 2, and a group holding [Lamp, Button] followed by a Switch gives 3.
        /// </summary>
        public int GetScreenComponetsCount(List<IComponent> cmpList)
        {
            int cmpCount = 0;
            foreach (IComponent item in cmpList)
            {
                if (item is GroupComponent)
                {
                    cmpCount = cmpCount + GetScreenComponetsCount((item as GroupComponent).ComponentList);
                }
                else
                {
                    bool stopCounting = false;
                    switch (item.ComponentType)
                    {
                        // Any of these types is counted and then ends the scan of the list it sits
                        // in. For example, [Lamp, KEYPAD, Button] gives 2. Inside a group, only
                        // that group's list stops: [Group[KEYPAD, X], Y] gives 1 + 1 = 2.
                        case "ALARMLISTDISPLAY":
                        case "ALARMLOGDISPLAY":
                        case "DATALOGDISPLAY":
                        case "KEYPAD":
                        case "SELECTORSWITCH":
                        case "POTENTIOMETER":
                        case "VIDEODISPLAY":
                        case "LINECHART":
                            cmpCount++;
                            stopCounting = true;
                            break;
                        default:
                            cmpCount++;
                            break;
                    }
                    if (stopCounting)
                    {
                        // This break leaves only the foreach of the current recursion level.
                        break;
                    }
                }
            }
            return cmpCount;
        }
        
        /// <summary>
        /// Builds the library's folder path and reads the object names from its Library.pli.
        /// </summary>
        private void LoadCustomLibraryObjNameFile(string libName, DrawScreen screen,string libraryPath)
        {
            string loadlibraryPath = $"{libraryPath}{Path.DirectorySeparatorChar}{libName}";
            LoadCustomLibraryObjNameFile_ByPathAndScreen(loadlibraryPath, screen);
        }

        /// <summary>
        /// Puts the part names stored in Library.pli back onto the screen's components, in order. A
        /// missing file leaves every name as it is.
        /// </summary>
        private void LoadCustomLibraryObjNameFile_ByPathAndScreen(string libPath, DrawScreen screen)
        {
            try
            {
                string filepath = $"{libPath}{Path.DirectorySeparatorChar}Library.pli";
                if (File.Exists(filepath))
                {
                    using (StreamReader file = new StreamReader(filepath, System.Text.Encoding.UTF8))
                    {
                        // The first line holds the object count and is skipped. Names are matched
                        // to components by line order, not by the index written on each line.
                        file.ReadLine();
                        for (int i = 0; i < screen.Components.Count; i++)
                        {
                            // The split stops at the first comma, so names that contain commas
                            // stay whole. For example, "3,Lamp,Red" gives the name "Lamp,Red". A
                            // missing line or a line without a comma throws, which the catch logs,
                            // and the remaining components keep their current names.
                            string[] objName = file.ReadLine().Split(",".ToCharArray(), 2);
                            screen.Components[i].GetComponent().Name = objName[1];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Replaces the picture browser and picture pool with fresh ones and fills them from the
        /// library's bitmap data file when it exists.
        /// </summary>
        private void LoadCustomLibraryB2F_ByPathAndName(string libPath, string libName)
        {
            string filepath = $"{libPath}{Path.DirectorySeparatorChar}Library.{ConfigurationDataBase.Default.ProjectData.QueryBitmapdataFileExtn()}";

            partLibPicturBrowser = new PictureBrowserCDC();
            pictureDataPool = new SortedDictionary<int, PictureCDC>();

            // Registers this instance with the picture manager. The pool lambda reads the
            // pictureDataPool field each time it is called, so it sees the pool as it is at that
            // moment, including the replacement made further down.
            WindOINV3.PictureManager.PictureManager.Default.ToGetPartLibPictureCDC = new WindOINV3.PictureManager.PictureManager.GetPartLibPictureCDC(GetPartLibPictureCDC);
            WindOINV3.PictureManager.PictureManager.Default.ToGetPartLibPicturePool = () => { return pictureDataPool; };
            if (File.Exists(filepath))
            {
                (new BitmapDataFileSO("Library", libPath, true)).ReadBitMapdDataDataFileSO(partLibPicturBrowser, "Library", true);
                foreach (PictureLibraryDataCDC item in partLibPicturBrowser.PictureLibCDCList)
                {
                    foreach (PictureReferneceCDC pictureCDC in item.PictureReferneceCDCList)
                    {
                        // The pool is keyed by PictureID. A repeated ID makes SortedDictionary.Add
                        // throw, and this method has no catch.
                        pictureDataPool.Add((int)pictureCDC.PictureID, pictureCDC);
                    }
                }
            }
            // When no file was read, or it held no picture libraries, an empty "Pic_Lib" library
            // is added. Later picture handling then always finds at least one library.
            if (partLibPicturBrowser.PictureLibCDCList.Count == 0)
            {
                PictureLibraryDataCDC picLibData = new PictureLibraryDataCDC();
                picLibData.LibraryName = "Pic_Lib";
                picLibData.PictureReferneceCDCList = new List<PictureReferneceCDC>();
                partLibPicturBrowser.PictureLibCDCList.Add(picLibData);
                pictureDataPool = new SortedDictionary<int, PictureCDC>();
            }
        }

        private void LoadCustomLibraryB2F(string libName,string libraryPath)
        {
            string loadlibraryPath = $"{libraryPath}{Path.DirectorySeparatorChar}{libName}";
            LoadCustomLibraryB2F_ByPathAndName(loadlibraryPath, libName);
        }

        /// <summary>
        /// This path ends with a separator, unlike the paths built by the other LoadCustomLibrary*
        /// helpers.
        /// </summary>
        private void LoadCustomLibraryM2F(string libName, string libraryPath)
        {
            string loadlibraryPath = $"{libraryPath}{Path.DirectorySeparatorChar}{libName}{Path.DirectorySeparatorChar}";
            LoadCustomLibraryM2F_ByPathAndName(loadlibraryPath, libName);
        }

        /// <summary>
        /// Replaces the message browser and reads the library's message files. If the folder does
        /// not exist, the browser stays new and empty.
        /// </summary>
        private void LoadCustomLibraryM2F_ByPathAndName(string libPath, string libName)
        {
            partLibMessageBrowser = new MessageBrowserCDC();
            if (Directory.Exists(libPath))
            {
                string[] filepaths = Directory.GetFiles(libPath);
                int m2fNo = 0;
                foreach (string item in filepaths)
                {
                    // Each file with the message library extension counts as one text group.
                    // Path.GetExtension includes the dot and the comparison is case-sensitive.
                    // NumberOfTextGroups must be set before ReadMessageLibraryDataFile runs.
                    if (Path.GetExtension(item) == $".{ConfigurationDataBase.Default.ProjectData.QueryMessageDataLibraryFileExtn()}")
                        m2fNo++;
                }
                partLibMessageBrowser.NumberOfTextGroups = m2fNo;
                SerializationManager.Default.ReadMessageLibraryDataFile(partLibMessageBrowser, libName, libPath, true);
            }
        }

        private void LoadCustomLibraryS2F(string libName,string libraryPath)
        {
            string loadlibraryPath=$"{libraryPath}{Path.DirectorySeparatorChar}{libName}";
            LoadCustomLibraryS2F_ByPath(loadlibraryPath);
        }

        /// <summary>
        /// Starts a new empty script pool. The script file is read only if it exists, so a library
        /// without one ends up with no scripts.
        /// </summary>
        private void LoadCustomLibraryS2F_ByPath(string libPath)
        {
            string filepath = $"{libPath}{Path.DirectorySeparatorChar}Library.{ConfigurationDataBase.Default.ProjectData.QueryScriptDataFileExtn()}";
            partLibScriptPool = new SortedList<int, IScript>();
            if (File.Exists(filepath))
            {
                SerializationManager.Default.ReadScriptFileData(partLibScriptPool, "Library", libPath,WNVManager.Default.projectSettingCDC, true);
            }
        }

        /// <summary>
        /// Loads a custom library screen through one of two loaders chosen by IsReadOnlyMode, after
        /// pointing the serialization folder at partLibraryPath. It returns that loader's result.
        /// </summary>
        private bool LoadCustomLibScreen(string libName)
        {
            bool loadResult = true;
            SerializationManager.Default.GetSavedLibraryFolder = () => { return $"{partLibraryPath}{Path.DirectorySeparatorChar}{libName}"; };
            if (!IsReadOnlyMode)
            {
                loadResult = LoadLibFromLibraryFolder(libName, partLibraryPath);
            }
            else
            {
                loadResult = LoadLibForReadOnlyMode(libName);
            }
            return loadResult;
        }

        /// <summary>
        /// The serialization folder uses the mapped name from SampleFileName, while
        /// LoadLibFromLibraryFolder receives libName unchanged.
        /// </summary>
        private bool LoadSampleLibScreen(string libName)
        {
            string tempLibName = SampleFileName(libName);
            SerializationManager.Default.GetSavedLibraryFolder = () => { return $"{sampleLibraryPath}{Path.DirectorySeparatorChar}{tempLibName}"; };
            return LoadLibFromLibraryFolder(libName, sampleLibraryPath);
        }

        /// <summary>
        /// Maps the three sample library names for the selector switch, slider switch and QR code
        /// display to their own library name constants. Any other name is returned unchanged.
        /// </summary>
        private string SampleFileName(string libName)
        {
            string libFileName = string.Empty;
            if (libName == PartLibraryConstants.PART_LIB_SAMPLE_SELECTOR_SWITCH)
            {
                libFileName = PartLibraryConstants.SAMPLE_LIBRARY_SELECTOR_SWITCH;
            }
            else if (libName == PartLibraryConstants.PART_LIB_SAMPLE_SLIDER_SWITCH)
            {
                libFileName = PartLibraryConstants.SAMPLE_LIBRARY_SLIDER_SWITCH;
            }
            else if (libName == PartLibraryConstants.PART_LIB_SAMPLE_QRCODE_DISPLAY)
            {
                libFileName = PartLibraryConstants.SAMPLE_LIBRARY_QRCODE_DISPLAY;
            }
            else
            {
                libFileName = libName;
            }
            return libFileName;
        }
    }
}
