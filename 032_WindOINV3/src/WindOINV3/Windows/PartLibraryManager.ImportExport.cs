/*
 * Exports a custom part library to an archive file, imports archive files back into the part
 * library folder, checks the Windows fonts used by messages and drawn parts, and routes rename,
 * delete and toolbar or context-menu commands. Export copies the library folder into a new temp
 * folder, compresses that temp folder to the file the user picks, then deletes the temp folder.
 * Import extracts each chosen archive into its own temp folder, asks before replacing a library of
 * the same name, moves the extracted folder into partLibraryPath, and reloads the data once after
 * the loop. The font check walks message entries and then the screen's components, sharing the
 * isWindowsFontReplaceYes flag: the user is asked at most once, and after a Yes later missing
 * fonts are replaced without asking. The command and event methods catch exceptions and hand them
 * to ErrorLogHandler instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using WindLDR.Globals;
using System.Drawing.Design;
using WindOINV3.Drawing;
using DevComponents.AdvTree;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.Common;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.PictureManager.Handlers;
using WindOINV3.Data.DataObjects.ShapeComponents;
using System.Drawing;
using System.Drawing.Drawing2D;
using WindOINV3.Data;

namespace WindOINV3.Windows
{
    partial class PartLibraryManager : IDisposable
    {
        /// <summary>
        /// Does nothing unless canDoExport is set and the selected tree node is a custom library
        /// node; standard, sample and folder nodes are ignored.
        /// </summary>
        private void ExportSelectedCustomLibrary()
        {
            try
            {
                if (canDoExport == true)
                {
                    // Finds the entry whose navNode is currentSelectedNode, which
                    // treeNavigation_SelectionChanged keeps up to date.
                    LibTreeNodeCollection selectedLibNode = libTreeNodeList.Find
                          (delegate(LibTreeNodeCollection s) { return s.navNode == currentSelectedNode; });

                    if (selectedLibNode.nodeType == LibNodeType.CustommLibNode)
                    {
                        ExportCustomLibrary(selectedLibNode.nodeName);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler errLogHandler = ErrorLogHandler.Instance;
                errLogHandler.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Does nothing in read-only mode or when no folder named libName exists under
        /// partLibraryPath; in that case no dialog is shown. Copying into temp/libName and
        /// compressing the temp folder puts the library folder one level down, which matches the
        /// import side: it reads the first sub-folder of the extracted content as the library name.
        /// </summary>
        private void ExportCustomLibrary(string libName)
        {
            try
            {
                if (IsReadOnlyMode == false)
                {
                    // libName is used directly as the folder name, so the folder name and the
                    // library name must be the same.
                    string filePath = partLibraryPath + Path.DirectorySeparatorChar + libName;
                    
                    SaveFileDialog dlgSaveCustomLibrary = new SaveFileDialog();
                    dlgSaveCustomLibrary.Filter = PartLibraryConstants.PART_LIB_EXPORT_IMPORT_FILE_EXT;
                    dlgSaveCustomLibrary.RestoreDirectory = true;
                    dlgSaveCustomLibrary.FileName = libName;
                    ArchiveManager archManager = new ArchiveManager();
                    string outputFileName = string.Empty;
                    
                    if (Directory.Exists(filePath))
                    {
                        // GetTempPath ends with a directory separator, so appending a new GUID
                        // gives a fresh folder for each export that cannot clash with earlier
                        // leftovers.
                        string tempFolder = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();
                        string libPath = tempFolder + Path.DirectorySeparatorChar + libName;
                        Directory.CreateDirectory(libPath);
                        // The copy is made before the dialog opens, so it happens even when the
                        // user cancels; the recursive delete below removes it in both cases.
                        WindOINV3.CDC.Helper.CopyFullPathToDest(filePath, libPath);
                        dlgSaveCustomLibrary.FileName = libName;
                        if (dlgSaveCustomLibrary.ShowDialog() == DialogResult.OK)
                        {
                            outputFileName = Path.GetFileName(dlgSaveCustomLibrary.FileName); // To display only file name and not full path.
                            // CompressFolder takes the target directory and the bare file name
                            // separately, so the chosen path is split here.
                            string folderPath = Path.GetDirectoryName(dlgSaveCustomLibrary.FileName);
                            // To compressed the folder to a library file.
                            archManager.CompressFolder(tempFolder, folderPath, outputFileName);
                        }
                        else
                        {
                            // On cancel, focus goes back to the navigation tree and no file is
                            // written.
                            mainForm.wnvPartLibrary1.treeNavigation.Focus();
                        }
                        // Recursive delete removes both the temp folder and the copied library
                        // inside it.
                        Directory.Delete(tempFolder, true);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler errLogHandler = ErrorLogHandler.Instance;
                errLogHandler.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Multiselect lets several archives be imported in one go. Each file is handled in turn
        /// with its own temp folder, and InitializeData runs once after the loop. It also runs
        /// after a Cancel break, so libraries moved before the cancel still show up.
        /// </summary>
        private void ImportCustomLibrary()
        {
            try
            {
                if (canDoImport == true)
                {
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.Filter = PartLibraryConstants.PART_LIB_EXPORT_IMPORT_FILE_EXT;
                    openFileDialog.RestoreDirectory = true;
                    openFileDialog.Multiselect = true;
                    ArchiveManager archManager = new ArchiveManager();
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The answer is kept across the loop. Once it is YesToAll, later name
                        // clashes replace the old library without asking. The starting value only
                        // matters because it is not YesToAll, so the first clash always asks.
                        ConfirmationDialogBoxResult confirmationDialogResult = ConfirmationDialogBoxResult.Cancel;
                        
                        // One message box instance is reused for every clashing file, so its title
                        // is set only once.
                        ConfirmationMessageBoxHandler messageBox = new ConfirmationMessageBoxHandler();
                        messageBox.ConfirmationMessageBox.Text = XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50");
                        
                        foreach (string filePath in openFileDialog.FileNames)
                        {
                            string fileName = Path.GetFileName(filePath);
                            string folderPath = Path.GetDirectoryName(filePath);
                            // Each archive gets a fresh GUID folder, so extracted content from
                            // different files never mixes.
                            string tempFolder = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();
                            try
                            {
                            // DecompressFiles gets the archive's directory, the destination temp
                            // folder and the archive's file name as separate arguments.
                            archManager.DecompressFiles(folderPath, tempFolder, fileName);
                            DirectoryInfo dirInfo = new DirectoryInfo(tempFolder);
                            // Only the first sub-folder is used, and its name becomes the library
                            // name. If the archive holds no folder, the index throws. The finally
                            // still removes the temp folder, but the exception leaves the loop and
                            // reaches the outer catch, so the remaining files and InitializeData
                            // are skipped.
                            string folderName = dirInfo.GetDirectories()[0].Name;
                            // A clash is whatever IsNameContainInLibLstWithoutUpLower reports for
                            // the extracted folder name against the existing libraries.
                            if (IsNameContainInLibLstWithoutUpLower(folderName) == true)
                            {
                                if (confirmationDialogResult != ConfirmationDialogBoxResult.YesToAll)
                                {
                                    // The localized text's {0} placeholder is filled with the
                                    // clashing library name.
                                    messageBox.ShowConformationDialog(
                                        XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_REPLACE_LIBRARY_50").Replace("{0}", folderName));

                                    // Storing the answer is what makes a YesToAll apply to every
                                    // later clash in this import.
                                    confirmationDialogResult = messageBox.Result;

                                    // Skipping or stopping still removes this archive's temp folder,
                                    // in the finally below. Otherwise each cancelled archive leaves
                                    // an extracted copy in the temp path.
                                    if (messageBox.Result == ConfirmationDialogBoxResult.No)
                                    {
                                        // No skips only this archive; the next selected file is
                                        // still processed and may ask again.
                                        continue;
                                    }
                                    else if (messageBox.Result == ConfirmationDialogBoxResult.Cancel)
                                    {
                                        // Cancel leaves the whole loop, so files after this one
                                        // are not imported.
                                        break;
                                    }
                                    else if (messageBox.Result == ConfirmationDialogBoxResult.Yes || messageBox.Result == ConfirmationDialogBoxResult.YesToAll)
                                    {
                                        // The existing library folder is deleted before the move,
                                        // because moving a directory onto a path that already
                                        // exists throws.
                                        string srcPath = partLibraryPath + Path.DirectorySeparatorChar + folderName;
                                        if (Directory.Exists(srcPath))
                                        {
                                            Directory.Delete(srcPath, true);
                                        }
                                    }
                                }
                                else
                                {
                                    // After YesToAll, each later clash deletes the old library
                                    // folder without showing the dialog.
                                    string srcPath = partLibraryPath + Path.DirectorySeparatorChar + folderName;
                                    if (Directory.Exists(srcPath))
                                    {
                                        Directory.Delete(srcPath, true);
                                    }
                                }
                            }
                            // The extracted folder is moved rather than copied, so the temp folder
                            // is left empty and is then removed by the finally.
                            dirInfo.GetDirectories()[0].MoveTo(partLibraryPath + Path.DirectorySeparatorChar + folderName);
                            }
                            finally
                            {
                                // Runs on success, skip, cancel and exceptions alike. After a
                                // successful move the temp folder is empty but still exists, so it
                                // is removed here too.
                                if (Directory.Exists(tempFolder))
                                {
                                    Directory.Delete(tempFolder, true);
                                }
                            }
                        }
                        // Reloads the library data so the tree reflects the imported and replaced
                        // folders.
                        InitializeData(false);
                    }
                    else
                    {
                        // When the open dialog is cancelled, focus goes back to the navigation
                        // tree.
                        mainForm.wnvPartLibrary1.treeNavigation.Focus();
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler errLogHandler = ErrorLogHandler.Instance;
                errLogHandler.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Returns true only when the user presses OK. The localized text's placeholder is filled
        /// with the name of SystemFonts.DefaultFont.
        /// </summary>
        private bool ShowReplaceWindowsFontDialog()
        {
            return DialogResult.OK == MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_REPLACE_WINDOWS_FONT_50"), System.Drawing.SystemFonts.DefaultFont.Name), "WindO/I-NV4", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Returns false as soon as a font is missing and the user declines the replacement;
        /// otherwise returns true. Message entries are checked first. Screen components are checked
        /// only if every message passed, and a refusal in either part stops the rest.
        /// </summary>
        private bool CheckWinowsFontAndReplace()
        {
            bool ret = true;
            MessageCDC message = null;

            // Check message browser
            foreach (var key in partLibMessageBrowser.MessageRefDic.Keys)
            {
                // Only messages whose FontIndex is 8 have their WinFontCDC checked.
                message = partLibMessageBrowser.MessageRefDic[key];
                if (8 == message.FontIndex)
                {
                    WindowsFontCDC windowsFontCDC = message.WinFontCDC;

                    if (!IsWindowsFontValidOrReplaceDefault(windowsFontCDC))
                    {
                        ret = false;
                        break;
                    }
                }
            }

            // Check drawing objects on screen
            if (ret)
            {
                // Each component is checked through CheckWindowsFontPartObject, which descends
                // into groups.
                foreach (var drawComp in CustomLibScreen.DrawObject.Components.List)
                {
                    ret = CheckWindowsFontPartObject(drawComp.GetComponent());

                    if (!ret)
                    {
                        break;
                    }
                }
            }

            // If any replacement was accepted, the drawing is marked as needing to be saved. The
            // flag is then cleared, so the next check starts by asking again.
            if (isWindowsFontReplaceYes)
            {
                CustomLibScreen.DrawObject.IsNeedSavePardLib = true;
            }
            isWindowsFontReplaceYes = false;

            return ret;
        }

        /// <summary>
        /// Works on a LOGFONT copy that CheckFontInstalledAndUpdateFontNameByOS may rename by ref.
        /// If the font is installed, the possibly updated name and LOGFONT are written back. If it
        /// is missing, the first case shows the dialog: OK sets isWindowsFontReplaceYes and resets
        /// the font, and Cancel returns false with the object unchanged. Once the flag is set,
        /// later missing fonts are reset without asking. False is returned only after a refusal.
        /// </summary>
        private bool IsWindowsFontValidOrReplaceDefault(WindowsFontCDC windowsFontCDC)
        {
            bool ret = true;

            WindOINV3.CDC.LOGFONT windowsFont = new WindOINV3.CDC.LOGFONT(windowsFontCDC.WinLogFont);
            if (!WindOINV3.CDC.Helper.CheckFontInstalledAndUpdateFontNameByOS(ref windowsFont))
            {
                if (!isWindowsFontReplaceYes)
                {
                    if (ShowReplaceWindowsFontDialog())
                    {
                        isWindowsFontReplaceYes = true;
                        // The checked LOGFONT is stored first, then the object is handed to
                        // ResetWindowsFontCDC.
                        windowsFontCDC.WinLogFont = windowsFont;
                        ResetWindowsFontCDC(windowsFontCDC);
                    }
                    else
                    {
                        ret = false;
                    }
                }
                else
                {
                    windowsFontCDC.WinLogFont = windowsFont;
                    ResetWindowsFontCDC(windowsFontCDC);
                }
            }
            else
            {
                // FaceName is taken from the checked LOGFONT, so FaceName and WinLogFont agree
                // after the OS name update.
                windowsFontCDC.FaceName = windowsFont.lfFaceName;
                windowsFontCDC.WinLogFont = windowsFont;
            }


            return ret;
        }

        /// <summary>
        /// Same decision flow as the WindowsFontCDC overload, but for one multi-state lamp state.
        /// The caller copies the entry out of StateDataArray and stores it back afterwards, so
        /// changes made here through ref reach the array.
        /// </summary>
        private bool IsWindowsFontValidOrReplaceDefault(ref MultiStateLampCDC.STATEDATA_STRUCT state_struct)
        {
            bool ret = true;

            WindOINV3.CDC.LOGFONT font = state_struct.FontData;
            if (!WindOINV3.CDC.Helper.CheckFontInstalledAndUpdateFontNameByOS(ref font))
            {
                if (!isWindowsFontReplaceYes)
                {
                    if (ShowReplaceWindowsFontDialog())
                    {
                        isWindowsFontReplaceYes = true;
                        // The state itself is reset through WNVManager; nothing from the checked
                        // LOGFONT is stored into it on this path.
                        WNVManager.Default.ResetWindowsFontCDC(ref state_struct);
                    }
                    else
                    {
                        ret = false;
                    }
                }
                else
                {
                    WNVManager.Default.ResetWindowsFontCDC(ref state_struct);
                }
            }
            else
            {
                // On the installed path only FontName is copied back into state_struct.
                state_struct.FontName = font.lfFaceName;
            }

            return ret;
        }

        /// <summary>
        /// Chooses the check by the ComponentType string and returns false only when a replacement
        /// was declined. Unlisted types return true without any check.
        /// </summary>
        private bool CheckWindowsFontPartObject(WindOINV3.Common.IComponent component)
        {
            bool ret = true;
            PartLabelCDC partDataCDC = new PartLabelCDC();
            string fontName = string.Empty;
            WindOINV3.CDC.LOGFONT windowsFont = new WindOINV3.CDC.LOGFONT();

            switch (component.ComponentType)
            {
                case "PILOTLAMP":
                case "BITBUTTON":
                case "KEYBUTTON":
                case "WORDBUTTON":
                case "GOTOSCREENBUTTON":
                case "PRINTBUTTON":
                case "MULTIBUTTON":
                    ShapeComponent shapeComponentLamp = (ShapeComponent)component;
                    partDataCDC = (PartLabelCDC)shapeComponentLamp.partDataCDC;
                    // Parts that take their text from the text browser, or whose FontIndex is not
                    // 8, have no Windows font to check and pass.
                    if ((eCheckState.E_CHECKED == partDataCDC.UseTextBrowser)
                        || (8 != partDataCDC.FontIndex))
                    {
                        break;
                    }

                    WindowsFontCDC windowsFontCDC = partDataCDC.WinFontOFFCDC;
                    // The OFF font is checked before the ON font. If the OFF replacement is
                    // declined, the ON font is left unchecked.
                    if (!IsWindowsFontValidOrReplaceDefault(windowsFontCDC))
                    {
                        ret = false;
                        break;
                    }

                    WindowsFontCDC windowsFontCDCON = partDataCDC.WinFontONCDC;
                    if (!IsWindowsFontValidOrReplaceDefault(windowsFontCDCON))
                    {
                        ret = false;
                        break;
                    }

                    break;

                case "MULTISTATELAMP":
                    ShapeComponent multiStateLampComp = (ShapeComponent)component;
                    MultiStateLampCDC multiStateLampCDC = (MultiStateLampCDC)multiStateLampComp.partDataCDC;
                    if ((eCheckState.E_CHECKED == multiStateLampCDC.UseTextBrowser)
                        || (8 != multiStateLampCDC.FontIndex))
                    {
                        break;
                    }

                    // Each state's font is checked and written back in index order; the first
                    // refusal stops the loop with ret false.
                    for (int index = 0; index < multiStateLampCDC.StateDataArray.Count; index++)
                    {
                        MultiStateLampCDC.STATEDATA_STRUCT state_struct = multiStateLampCDC.StateDataArray[index];
                        if (!IsWindowsFontValidOrReplaceDefault(ref state_struct))
                        {
                            ret = false;
                            break;
                        }
                        multiStateLampCDC.StateDataArray[index] = state_struct;

                        // The lamp's WinFontOFFCDC is checked once, right after the state at index
                        // 1. For example, with three states the order is state 0, state 1,
                        // WinFontOFFCDC, then state 2. With fewer than two states it is never
                        // checked.
                        if (1 == index)
                        {
                            if (!IsWindowsFontValidOrReplaceDefault(multiStateLampCDC.WinFontOFFCDC))
                            {
                                ret = false;
                                break;
                            }

                            else
                            {
                                // FaceName is synced from WinLogFont when the check passes,
                                // including after a reset.
                                multiStateLampCDC.WinFontOFFCDC.FaceName = multiStateLampCDC.WinFontOFFCDC.WinLogFont.lfFaceName;
                            }
                        }
                    }
                    break;

                case "NUMERICALDISPLAY":
                case "NUMERICALINPUT":
                    ShapeComponent shapeComponent = (ShapeComponent)component;
                    partDataCDC = (PartLabelCDC)shapeComponent.partDataCDC;

                    fontName = partDataCDC.FontName.ToString();
                    // Numeric parts are checked only when FontName's text is exactly "Windows".
                    // UseTextBrowser is not looked at, and only the OFF font is checked.
                    if (fontName != "Windows")
                    {
                        break;
                    }

                    WindowsFontCDC winFontCDC = partDataCDC.WinFontOFFCDC;
                    if (!IsWindowsFontValidOrReplaceDefault(winFontCDC))
                    {
                        ret = false;
                        break;
                    }
                    break;

                case "TEXTCOMPONENT":
                    TextComponent textComponent = (TextComponent)component;
                    TextCDC textCDC = textComponent.TextCDC;
                    // Text components use the IsWindowsFont flag rather than a font index to
                    // decide whether a check is needed.
                    if ((eCheckState.E_CHECKED == textCDC.UseTextBrowser)
                        || (!textCDC.IsWindowsFont))
                    {
                        break;
                    }

                    WindowsFontCDC windowsFont_CDC = textCDC.WinFontCDC;
                    if (!IsWindowsFontValidOrReplaceDefault(windowsFont_CDC))
                    {
                        ret = false;
                        break;
                    }
                    break;

                case "GROUP":
                    GroupComponent groupComponent = (GroupComponent)component;
                    // Members are checked recursively, so nested groups are walked to any depth;
                    // the first refusal stops the walk and is passed up.
                    foreach (var comp in groupComponent.ComponentList)
                    {
                        ret = CheckWindowsFontPartObject(comp);
                        if (!ret)
                        {
                            break;
                        }
                    }
                    break;

                default:
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Passes true as the second argument of WNVManager's reset for every WindowsFontCDC reset
        /// in this class.
        /// </summary>
        private void ResetWindowsFontCDC(WindOINV3.CDC.WindowsFontCDC winFontCDC)
        {
            WNVManager.Default.ResetWindowsFontCDC(winFontCDC, true);
        }

        /// <summary>
        /// Does nothing unless canDoRename is set. In the navigation pane, only custom library
        /// nodes are renamed, through ChangeNodeName. On the drawing screen, the selected component
        /// is renamed instead.
        /// </summary>
        private void RenameCurrentSelectSelectedLibraryOrComponent()
        {
            try
            {
                if (canDoRename == true)
                {
                    switch (currentFocus)
                    {
                        case FocusState.NONE:
                            break;
                        case FocusState.LIBRARY_NAV_PANE:
                            LibTreeNodeCollection selectedNode = libTreeNodeList.Find
                              (delegate(LibTreeNodeCollection s) { return s.navNode == currentSelectedNode; });

                            if (selectedNode.nodeType == LibNodeType.CustommLibNode)
                            {
                                ChangeNodeName(selectedNode.navNode);
                            }
                            break;
                        case FocusState.PART_DRAW_SCREEN:
                            RenameSelectedComponentInPartLibScreen();
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler errLogHandler = ErrorLogHandler.Instance;
                errLogHandler.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Does nothing unless canDoDelete is set. In the navigation pane, only custom library
        /// nodes can be deleted, and only after the user confirms with OK. On the drawing screen,
        /// the selected components are deleted.
        /// </summary>
        private void DeleteCurrentSelectSelectedLibraryOrComponent()
        {
            try
            {
                if (canDoDelete == true)
                {
                    switch (currentFocus)
                    {
                        case FocusState.NONE:
                            break;
                        case FocusState.LIBRARY_NAV_PANE:
                            LibTreeNodeCollection selectedNode = libTreeNodeList.Find
                                (delegate(LibTreeNodeCollection s) { return s.navNode == currentSelectedNode; });

                            if (selectedNode.nodeType == LibNodeType.CustommLibNode
                                && DialogResult.OK == MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("WNV_PART_LIBRARY_DELETE_WRNNING_50"), selectedNode.nodeName), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question))
                            {
                                #region Unregister Trigger Condition

                                // Runs only when the library being deleted is the one open, and
                                // while customLibraryScreen still holds its components, before
                                // OpenStandardLibrary switches away.
                                if (currentLibName == selectedNode.nodeName && customLibraryScreen.DrawObject.Components.Count > 0)
                                {
                                    foreach (WindOINV3.Drawing.Interfaces.IDrawComponent dc in customLibraryScreen.DrawObject.Components.List)
                                    {                                        
                                        // A clone of each component is passed to
                                        // UnRegisterTrigerCondition rather than the component
                                        // itself.
                                        WindOINV3.Common.IComponent C = (WindOINV3.Common.IComponent)
                                            dc.GetComponent().Clone();

                                        WNVScreenEntityManager.Default.UnRegisterTrigerCondition(C);
                                    }
                                }

                                #endregion

                                if (currentLibName == selectedNode.nodeName)
                                {
                                    // If the open library is the one being deleted, the default
                                    // standard library is opened first, so the screen no longer
                                    // shows the deleted library.
                                    OpenStandardLibrary(eEntityType.ST_STANDARD_LIB, defaultStandardLibName, defaultStandardLibName);
                                }
                                // The entry is removed from libTreeNodeList, customLibNameList and
                                // the tree before the folder is deleted; the UI then switches to
                                // standard-library mode.
                                libTreeNodeList.Remove(selectedNode);
                                customLibNameList.Remove(selectedNode.nodeName);
                                string folderPath = partLibraryPath + Path.DirectorySeparatorChar + selectedNode.nodeName;
                                selectedNode.navNode.Remove();
                                if (Directory.Exists(folderPath))
                                {
                                    Directory.Delete(folderPath, true);
                                }
                                PartLibUIModeChange(LibWindowGUIState.StandardLib);
                            }
                            break;
                        case FocusState.PART_DRAW_SCREEN:
                            // After deleting components, the toolbar state is refreshed for the
                            // custom library that is still open.
                            DeleteSeleteComponentsInPartLibScreen();
                            SetUIStateWhenInCustomLib();
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler errLogHandler = ErrorLogHandler.Instance;
                errLogHandler.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Several toolbar buttons and context-menu items share the same command methods. Each call
        /// attaches every handler again, and the anonymous delegates cannot be removed with -=
        /// because no reference to them is kept.
        /// </summary>
        private void SubscribeWindowEvents()
        {
            #region list

            mainForm.wnvPartLibrary1.btnOnOff.Click += ONOFFbutton_Click;

            // Event handler added to handle mouse down event for navigation panel
            mainForm.wnvPartLibrary1.treeNavigation.MouseDown += PartLibraryNavigationWindow_MouseDown;

            mainForm.wnvPartLibrary1.treeNavigation.SelectionChanged += treeNavigation_SelectionChanged;

            // Add event handler for tree Navigation getting focus.
            mainForm.wnvPartLibrary1.treeNavigation.GotFocus += treeNavigation_GotFocus;
            // Scrolling and mouse-wheel movement both call HideNavigationTextBox.
            mainForm.wnvPartLibrary1.treeNavigation.Scroll += delegate(object sender, ScrollEventArgs e)
            {
                HideNavigationTextBox();
            };

            mainForm.wnvPartLibrary1.treeNavigation.MouseWheel += delegate(object sender, MouseEventArgs e)
            {
                HideNavigationTextBox();
            };

            mainForm.wnvPartLibrary1.cbxZoom.ComboBoxEx.LostFocus += OnComboboxLostFocus;
            mainForm.wnvPartLibrary1.cbxZoom.ComboBoxEx.SelectedIndexChanged += OnComboboxSelectedChanged;
            mainForm.wnvPartLibrary1.cbxZoom.ComboBoxEx.KeyPress += OnComboboxKeyPress;
            mainForm.wnvPartLibrary1.cbxZoom.ComboBoxEx.GotFocus += OnComboboxGotFocus;
            mainForm.wnvPartLibrary1.cbxZoom.ComboBoxEx.TextChanged += OnZoomComboTextChanged;
            // Zero start and length leave no text selected in the zoom combo box.
            mainForm.wnvPartLibrary1.cbxZoom.SelectionStart = 0;
            mainForm.wnvPartLibrary1.cbxZoom.SelectionLength = 0;

            // All four open entries, including the read-only one, go through
            // btnContextMenuOpen_Click.
            mainForm.wnvPartLibrary1.contextbtnOpenStandardLib.Click += delegate(Object sender1, EventArgs e1)
            {
                btnContextMenuOpen_Click();
            };
            mainForm.wnvPartLibrary1.contextbtnOpenCustomLib.Click += delegate(Object sender1, EventArgs e1)
            {
                btnContextMenuOpen_Click();
            };
            mainForm.wnvPartLibrary1.contextbtnOpenSampleLib.Click += delegate(Object sender1, EventArgs e1)
            {
                btnContextMenuOpen_Click();
            };
            mainForm.wnvPartLibrary1.btnContextOpen_ReadOnly.Click += delegate(Object sender1, EventArgs e1)
            {
                btnContextMenuOpen_Click();
            };

            mainForm.wnvPartLibrary1.btnNewLib.Click += delegate(Object sender1, EventArgs e1)
            {
                AddNewCustomPartLibrary();
            };
            mainForm.wnvPartLibrary1.contextbtnNodeNewLib.Click += delegate(Object sender1, EventArgs e1)
            {
                AddNewCustomPartLibrary();
            };
            mainForm.wnvPartLibrary1.contextbtnFolderNewLib.Click += delegate(Object sender1, EventArgs e1)
            {
                AddNewCustomPartLibrary();
            };
            mainForm.wnvPartLibrary1.btnRename.Click += delegate(Object sender1, EventArgs e1)
            {
                RenameCurrentSelectSelectedLibraryOrComponent();
            };
            mainForm.wnvPartLibrary1.contextbtnRenameLib.Click += delegate(Object sender1, EventArgs e1)
            {
                RenameCurrentSelectSelectedLibraryOrComponent();
            };
            mainForm.wnvPartLibrary1.btnDelete.Click += delegate(Object sender1, EventArgs e1)
            {
                DeleteCurrentSelectSelectedLibraryOrComponent();
            };
            mainForm.wnvPartLibrary1.contextbtnDeleteLib.Click += delegate(Object sender1, EventArgs e1)
            {
                DeleteCurrentSelectSelectedLibraryOrComponent();
            };
            mainForm.wnvPartLibrary1.btnExport.Click += delegate(Object sender1, EventArgs e1)
            {
                ExportSelectedCustomLibrary();
            };
            mainForm.wnvPartLibrary1.contextbtnExportLib.Click += delegate(Object sender1, EventArgs e1)
            {
                ExportSelectedCustomLibrary();
            };
            mainForm.wnvPartLibrary1.btnImport.Click += delegate(Object sender1, EventArgs e1)
            {
                ImportCustomLibrary();
            };
            mainForm.wnvPartLibrary1.contextbtnFolderImportLib.Click += delegate(Object sender1, EventArgs e1)
            {
                ImportCustomLibrary();
            };
            mainForm.wnvPartLibrary1.contextbtnNodeImportLib.Click += delegate(Object sender1, EventArgs e1)
            {
                ImportCustomLibrary();
            };

            #endregion
        }
        /// <summary>
        /// Only false has an effect: it switches the UI to OutOfWindow mode. True changes nothing
        /// here.
        /// </summary>
        public void EnableDisableShortCuts(bool state)
        {
            if (state == false)
            {
                PartLibUIModeChange(LibWindowGUIState.OutOfWindow);
            }
        }
        
        /// <summary>
        /// Event handler for tree Navigation getting focus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void treeNavigation_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Set navigation pane as focus.
                SetLibraryFocusState(FocusState.LIBRARY_NAV_PANE);
                // Re-running the selection handler applies the UI mode for the current node even
                // when gaining focus did not change the selection.
                treeNavigation_SelectionChanged(sender, e);
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler errLogHandler = ErrorLogHandler.Instance;
                errLogHandler.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Does nothing while libTreeNodeList is null. Otherwise it stores the selected node in
        /// currentSelectedNode, which the export, rename and delete lookups use, and maps its node
        /// type to a UI state.
        /// </summary>
        private void treeNavigation_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (null != libTreeNodeList)
                {
                    currentSelectedNode = mainForm.wnvPartLibrary1.treeNavigation.SelectedNode;
                    switch (libTreeNodeList.Find(delegate(LibTreeNodeCollection s) { return s.navNode == currentSelectedNode; }).nodeType)
                    {
                        case LibNodeType.CustomLibFolder:
                            PartLibUIModeChange(LibWindowGUIState.CustomLibFolder);
                            break;
                        case LibNodeType.CustommLibNode:
                            PartLibUIModeChange(LibWindowGUIState.CustomLibNode);
                            break;
                        // A standard library folder and a standard library node both map to the
                        // same StandardLib state.
                        case LibNodeType.StandardLibFolder:
                            PartLibUIModeChange(LibWindowGUIState.StandardLib);
                            break;
                        case LibNodeType.StandardLibNode:
                            PartLibUIModeChange(LibWindowGUIState.StandardLib);
                            break;
                        case LibNodeType.SampleLibFolder:
                            PartLibUIModeChange(LibWindowGUIState.SamplemLibFolder);
                            break;
                        case LibNodeType.SampleLibNode:
                            PartLibUIModeChange(LibWindowGUIState.SampleLibNode);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogHandler errLogHandler = ErrorLogHandler.Instance;
                errLogHandler.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
    }
}
