using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindOINV4.TagManager;
using CommonClasses;
using CommonInterfaces;
using WindLDR.CommonInterfaces.Debugger;
using NV4Exception = WindLDR.CommonExceptions.Exception;
using WindOINV4.MonitorManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.RungElements;
using WindLDR.ScreenEntityManager;
using WindLDR.DialogManager;
using System.ServiceModel;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.CommunicationManager;
using TCE.ICore.Interfaces;
using TCE.ICore;
using WindLDR.CommonInterfaces.FBDScreenManager;
using WindOINV4.WCFNetNamedPipeService;
using WindLDR.ConfigurationManagement;
using MessageBox = System.Windows.Forms.MessageBox;
using TCE.ICore.Data;
using Messages = WindLDR.MessageHandler.Message;
using WindLDR.CommonInterfaces.Serialization;
using WindOINV4.NV4Converter;
using WindOINV3;

namespace WINDLDR
{
    public partial class MainController
    {
        /// <summary>
        /// Export Cross reference
        /// </summary>
        public void ExportCrossReference()
        {
            ILadder mainPrg = mainForm.ScreenManager.GetMainProgram();
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(mainPrg.ID);
            List<ICrossReferenceInformation> crfList = new List<ICrossReferenceInformation>();
            foreach (IProgram programs in mainPrg.AllPrograms)
            {
                // A new CrossReference is built for each program, so every program contributes one
                // entry to the list.
                WindLDR.DataClasses.Online.CrossReference cr = new WindLDR.DataClasses.Online.CrossReference();
                cr.ProcessSymbol(programs, symbolTable);
                ICrossReferenceInformation info = cr.GetCrossReferenceData;
                crfList.Add(info);
            }
            
            try
            {
                LadderSerialiser ldrSerializer = new LadderSerialiser();
                // The cross-reference file sits beside the project with its extension changed to
                // .XRF, and it opens in Notepad only if the export succeeded.
                String filePath = System.IO.Path.ChangeExtension(mainPrg.FileName, ".XRF");
                bool status = ldrSerializer.ExportCrossReferenceData(symbolTable, filePath, crfList);

                if (status == true)
                {
                    Process.Start("notepad.exe", filePath);
                }
                else
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("UNKNOWN_ERROR_1"), xmlResourceManager.GetMLString("IDS_MESSAGE_102", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, xmlResourceManager.GetMLString("IDS_MESSAGE_102", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
    }

        /// <summary>
        /// Docking the external cross reference window to undockable ribboncontrol tabitem.
        /// </summary>
        public void DockCrossRefWindow()
        {
            try
            {
                foreach (Form crossRefForm in Application.OpenForms)
                {
                    //check if the form is cross ref form
                    if (crossRefForm.Name.Equals("CrossRefWnd"))
                    {
                        //show CRFormDoomed attributes
                        crossRefForm.TopLevel = false;
                        crossRefForm.Dock = DockStyle.Fill;
                        crossRefForm.FormBorderStyle = FormBorderStyle.None;
                        crossRefForm.ShowInTaskbar = false;
                        crossRefForm.Visible = true;

                        //Clear the Control and add the CR form to control
                        mainForm.CrossReferenceWindow.Controls.Clear();
                        // The form becomes a borderless, non-top-level child that fills the tab;
                        // existing controls are cleared first so only one copy shows.
                        mainForm.CrossReferenceWindow.Controls.Add(crossRefForm);
                        break;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Export project
        /// </summary>
        public void ExportProject()
        {   
            if (mainForm.GetActiveDocument() != null)
            {
                LadderEditorPage activeDocument = mainForm.GetActiveDocument() as LadderEditorPage;
                // The source path is the project's file name inside the temporary folder, so the
                // path is expected to end with a separator.
                string sourceFilePath = activeDocument.TemporaryFolderPath + System.IO.Path.GetFileName(activeDocument.FilePath);
                XMLResourceManager rscManager = XMLResourceManager.Default;
                //Getting input from the folder select dialog box.
                FolderBrowserDialog folderSelectDialog = new FolderBrowserDialog();
                folderSelectDialog.ShowNewFolderButton = true;
                folderSelectDialog.Description = rscManager.GetMLString("EXPORT_TO", "Export To");
                folderSelectDialog.RootFolder = Environment.SpecialFolder.Desktop;


                if (folderSelectDialog.ShowDialog(mainForm) == DialogResult.OK)
                {
                    //Copying to target folder.
                    CopyLadderFileToWorkingFolder(sourceFilePath, GlobalFunctions.AppendDirectorySeparator(folderSelectDialog.SelectedPath));

                    Process.Start("explorer.exe", folderSelectDialog.SelectedPath);
                }
            }
        }

        /// <summary>
        /// Status window controls are not toggled in this editor.
        /// </summary>
        /// <param name="isVisible"></param>
        private void HideStatusWindowControls(bool isVisible)
        {
        }

        /// <summary>
        /// Disable Rung
        /// </summary>
        /// <param name="value">True will disable the rung, and False will enable.</param>
        public void DisableRung(bool value)
        {
            // Rungs are only enabled or disabled in edit or pointer mode; in any other mode the
            // call returns with nothing changed.
            if (mainForm.EditorMode != EnumEditorMode.EM_EDIT && mainForm.EditorMode != EnumEditorMode.EM_POINTER)
            {
                return;
            }
            bool isPartRungSelected = true;

            // The cast assumes the active document is a LadderEditorPage; a null or other document
            // type throws here before any rung changes.
            int id = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;

            IStack undoStack = mainForm.ScreenManager.GetUndoStack(id);
            IProgram program = mainForm.ScreenManager.GetProgram(id);
            int totalRung = program.GetRungCount();
            IActionDataItem item;

            //If multiple rungs are selected.
            List<IRung> oldRungList = new List<IRung>();
            for (int rungIndex = 0; rungIndex < totalRung; rungIndex++)
            {
                IRung rung = program.GetRung(rungIndex);
                if ((rung != null) && rung.IsRungSelected())
                {
                    // Each selected rung is deep-copied before it is changed, so the undo item
                    // holds the state from before the comment flag flips; bookmarks are stripped
                    // from the copy so undo does not restore them.
                    IRung clonedRung = ((Rung)rung).CreateDeepCopy() as IRung;
                    clonedRung.DeleteAllBookmarks();
                    oldRungList.Add(clonedRung);
                    rung.SetIsRungCommented(value);
                    // The flag starts true and drops to false once any whole rung is selected, so
                    // whole-rung selection takes priority over the part-rung path below.
                    isPartRungSelected = false;//only when atleast one rung is either selected or selected part is present, this flag is set to false.
                }
            }
            if (!isPartRungSelected)
            {
                // One undo item covers every selected rung, keyed on the first selected rung index
                // and the current start position, so a single undo reverts the whole multi-rung
                // change.
                item = new ActionDataItem((value == true) ? UndoRedoActionType.ACTION_DISABLE_RUNG : UndoRedoActionType.ACTION_UNDISABLE_RUNG,
                    program.SelectedStartRungIndex, program.GetCurrentStartPostion(), oldRungList);
                undoStack.PushItem(item);
            }

            //  multiple rungs are not selected
            if (isPartRungSelected)
            {
                // With no whole rung selected, only the current rung is changed, and its undo item
                // carries the rung index and upper-left corner of that rung.
                int currentRungIndex = program.CurrentRungIndex;
                IRung currentRung = program.GetRung(currentRungIndex);
                IRung newRung = ((Rung)currentRung).CreateDeepCopy() as IRung;
                if (newRung != null)
                {
                    newRung.DeleteAllBookmarks();
                    item = new ActionDataItem((value == true) ? UndoRedoActionType.ACTION_DISABLE_RUNG_PART : UndoRedoActionType.ACTION_UNDISABLE_RUNG_PART,
                        currentRungIndex, currentRung.UpperLeft, newRung, 0);
                    undoStack.PushItem(item);
                }
                // The comment flag is set even if the copy came back null, in which case this
                // change gets no undo entry.
                currentRung.SetIsRungCommented(value);
            }
            // Rung start pixels are recalculated after the flag change, before the repaint, so the
            // redraw uses the new layout.
            program.RecalculateRungStartPixels();
            mainForm.GetActiveDocument().Invalidate();
            mainForm.ScreenManager.SetModifiedFlag(id, true);
        }

        /// <summary>
        /// Retrieve value of Disable Rung check if a rung(s) is (are) selected or part of a rung is highlighted.
        /// </summary>
        /// <returns>True if a rung(s) is (are) selected or part of a rung is highlighted and rung(s) is (are) commented or false if either a rung is not a selected or rung is not commented.</returns>
        public bool GetDisableRungValue()
        {
            // No active document means no rung can be disabled, so the result is false.
            if((LadderEditorPage)mainForm.GetActiveDocument() == null)
            {
                return false;
            }
            int id = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;

            IProgram program = mainForm.ScreenManager.GetProgram(id);
            IRung rung = null;
            int rungCount = program.GetRungCount();
            for (int rungIndex = 0; rungIndex < rungCount; rungIndex++)
            { 
                rung = program.GetRung(rungIndex);
                //if an element of the rung is selected highlighted in rung and rung is commented then value to be returned is true
                if (rung.IsRungPartSelected())
                {
                    return rung.IsRungCommented();
                }
                //if a rung is selected but if any of the rung is not commented then disablerung value to be returned is false
                else if (rung.IsRungSelected() && !rung.IsRungCommented())
                {
                    return false;
                }
            }
            // True also comes back when no rung is selected or part-selected at all, including a
            // program with no rungs.
            return true;
        }

        /// <summary>
        /// Opens a file from the file history on main form
        /// </summary>
        public void OpenFileFromFileHistory(String historyFileName)
        {
            String extType;
            String e = historyFileName;
            extType = System.IO.Path.GetExtension(e);
            bool fileExist = false;

            ((DevComponents.DotNetBar.ButtonItem)WNVManager.Default.mainForm.ribTabWNVHome).Checked =true;

            // Only these five extensions are opened; the extension is lower-cased first, so ".LDR"
            // and ".ldr" are treated alike.
            if (extType.ToLowerInvariant().Equals(".pjw") || extType.ToLowerInvariant().Equals(".ldr") || extType.ToLowerInvariant().Equals(".cod") || extType.ToLowerInvariant().Equals(".zld") || extType.ToLowerInvariant().Equals(".pn4"))
            {
                fileExist = OpenFile(extType.ToLowerInvariant(), e);
            }
            else
            {
                MessageBox.Show(xmlResourceManager.GetMLString("INVALID_FILE_EXTENSION_0", "Invalid File Extension"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // For modify flags for NV4 file
            if (fileExist && WNVManager.Default.IsWNV4)
            {
                WNVManager.Default.ResetModifyFlags(false);
                WNVManager.Default.currentProjectFilePath = e;
            }

            // A cancelled file-history dialog returns before any failure message, so a cancel is
            // not reported as an error.
            if (mainForm.FileHistoryDlgResult == DialogResult.Cancel)
            {
                return;
            }
            if (!fileExist)
            {
                // A file that fails to open is also removed from the file history, so the same
                // failing entry is not offered again.
                MessageBox.Show(String.Format(xmlResourceManager.GetMLString("IDS_FILE_OPEN_FAILURE"), e), xmlResourceManager.GetMLString("IDS_MESSAGE_102", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                mainForm.RemoveFromFileHistory(historyFileName);
                return;
            }
        }

        /// <summary>
        /// Help on the selected rung element; nothing is shown here.
        /// </summary>
        /// <remarks> Method is decalred virtual to be overriden by classes which 
        /// inherit this class for specific custom functionality</remarks>
        public virtual void GetHelpOnSelectedRungElement()
        {
        }

        /// <summary>
        /// Messages are displayed in the status window instead of the ribbon status bar, so nothing is set here.
        /// </summary>
        public void SetStatusBarMessage(String message)
        {
        }

        /// <summary>
        /// Notify the monitoring/Simulation tile that the rectangle for the ladder diagarm has changed
        /// </summary>
        /// <param name="flagScreenRectangleChanged">indicates whether rectangle for the ladder has been changed or not.</param>
        public void ScreenRectangleChanged(bool flagScreenRectangleChanged)
        {
            if (monitorSimulationManager != null)
            {
                // Update the Flag to indicate that screen rectangle has been changed
                monitorSimulationManager.ScreenRectangleChanged = flagScreenRectangleChanged;
            }
        }

        /// <summary>
        /// Update the width of rung due to trip settings value changes.
        /// </summary>
        public void UpdateLadderRungParameters()
        {
            ILadder mainPrg = mainForm.ScreenManager.GetMainProgram();
            if (mainPrg != null)
            {
                foreach (IProgram prg in mainPrg.AllPrograms)
                {
                    prg.RemoveContinuationLines();
                    prg.AddContinuationLines();
                    prg.RecalculateRungStartPixels();
                    mainForm.ScreenManager.ChangeSelectionArea(prg.ID, CoordinatesConverstion.GetScreenPointFromLogicalPoint(prg.GetRung(prg.CurrentRungIndex), prg.GetCurrentStartPostion()), 1000, -1);
                }
            }
            LDRDocument activeDocument = mainForm.GetActiveDocument();
            if (activeDocument != null)
            {
                activeDocument.Invalidate();
            }
        }

        /// <summary>
        /// This handle class will get fired when TCE do save action in the program, and also set backup path information.
        /// </summary>
        /// <param name="data">Given data for backup file path.</param>
        /// <param name="tag"></param>
        /// <returns></returns>
        private bool SetBackupSavePathForWCF(ref IComSerialize data, ref IComSerialize tag)
        {
            StringCDC cdc = data as StringCDC;

            // A null or empty value leaves the previous backup path as it was; the handler returns
            // true either way.
            if(cdc != null && !cdc.ToString().Equals(string.Empty))
            {
                backupPathForWCF = cdc.Value.ToString();
            }
            return true;
        }

        /// <summary>
        /// This handle class will get fired when TCE want to close the project.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        private bool CloseProjectFileForWCF(ref IComSerialize data, ref IComSerialize tag)
        {
            mainForm.Close();

            return true;
        }

        /// <summary>
        /// This will get fired when TCE or any External application went to select CrossReferece cell from INF file.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        private bool CRWCellClick(ref IComSerialize data, ref IComSerialize tag)
        {
            TCE.ICore.Data.CrossReference crfData = data as TCE.ICore.Data.CrossReference;
            if(crfData != null)
            {
                // The program ID, rung and point come from the cross-reference tags; the rung is
                // one-based there, so one is subtracted before it is selected.
                int programId = Convert.ToInt32(crfData.Tags[Common.Defines.LDRCROSSSECTION.PROGRAMID]);
                int rung = Convert.ToInt32(crfData.Tags[Common.Defines.LDRCROSSSECTION.RUNG]);
                // The point is expected as "x,y"; a missing part or a non-number throws, and the
                // exception is not caught here.
                string[] point = crfData.Tags[Common.Defines.LDRCROSSSECTION.POINT].Split(',');

                ShowTabPage(programId);
                SelectCoil(programId, rung - 1, new Point(Convert.ToInt32(point[0]), Convert.ToInt32(point[1])));
            }
            return true;
        }

        /// <summary>
        /// Export CRW Data.
        /// </summary>
        /// <returns></returns>
        public List<DeviceInfo> ExportCRWData()
        {
            try
            {
                return Instance.SaveCrossReferenceFile();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// IsLDRProgramFileModified
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        private bool IsLDRProgramFileModified(ref IComSerialize data, ref IComSerialize tag)
        {
            // The data object is set to "True" only when the project is modified; otherwise it is
            // left as it was and false is returned.
            bool ret = false;
            if(IsProjectModified())
            {
                ((StringCDC)data).Value = Boolean.TrueString;
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Replace a device with another.
        /// </summary>
        /// <param name="newDevice">Device that replaces the old device</param>
        /// <param name="oldDevice">Device to be replaced</param>
        /// <returns>Whether the operation was successful</returns>
        public Boolean ReplaceDevice(IDevice newDevice, IDevice oldDevice, Boolean refresh)
        {
            Boolean success = false;

            try
            {

                int id = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                ILadder program = mainForm.ScreenManager.GetMainProgram();
                ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(id);
                IStack undoStack = mainForm.ScreenManager.GetUndoStack(id);

                // A device with no allocation number is keyed as "U" plus its key, so devices
                // known only by tag still get a lookup key; for example key 12 gives "U12".
                String newAlloc = newDevice.AllocationNo;
                if (string.IsNullOrEmpty(newAlloc))
                    newAlloc = "U" + newDevice.Key;
                String oldAlloc = oldDevice.AllocationNo;
                if (string.IsNullOrEmpty(oldAlloc))
                    oldAlloc = "U" + oldDevice.Key;

                // These flags mark the request's source for the rest of this call and are always
                // cleared again in the finally block.
                if (newDevice.Originator.Equals("WCF") || newDevice.Originator.Equals("TCE"))
                {
                    this.isOriginatorWCF = true;
                }
                if (newDevice.Originator.Equals("NV2"))
                {
                    this.isOriginatorNV2 = true;
                }

                // When both devices carry a tag or comment, nothing is replaced and the method
                // returns false.
                if ((!string.IsNullOrEmpty(newDevice.Tag) || !string.IsNullOrEmpty(newDevice.Comment)) && (!string.IsNullOrEmpty(oldDevice.Tag) || !string.IsNullOrEmpty(oldDevice.Comment)))
                {
                    //cannot replace tag and replace allocno at same time
                }
                else if (String.Compare(newAlloc.Trim(), oldAlloc.Trim(), true) != 0)
                {
                    ISymbol newSymbol = symbolTable.GetSymbolFromAllocationNumber(newAlloc);
                    ISymbol oldSymbol = symbolTable.GetSymbolFromAllocationNumber(oldAlloc);
                    if (oldSymbol == null && newSymbol == null)
                    {
                        success = false;
                    }
                    else
                    {
                        // When the new symbol is missing, the new device is added so that both
                        // symbols exist before operands are rewritten.
                        if (newSymbol == null)
                        {
                            // An old "U" key names a tag-only symbol: it is removed from the
                            // symbol table unless the new device keeps the same tag name.
                            if (oldAlloc.Length > 1 && oldAlloc.StartsWith("U"))
                            {
                                if (!newDevice.Tag.Equals(oldSymbol.GetTagName()))
                                {
                                    symbolTable.Delete(oldSymbol.GetTagName());
                                }
                            }
                            else
                            {
                                // Otherwise the old device is added to the symbol table so that
                                // its allocation number can be resolved below.
                                symbolTable.Add(oldDevice);
                                oldSymbol = symbolTable.GetSymbol(oldAlloc);
                            }

                            symbolTable.Add(newDevice);
                            newSymbol = symbolTable.GetSymbol(newAlloc);
                        }

                        // Operands are matched on the old symbol's allocation number as stored in
                        // the table, which can differ from the text the caller passed in; with no
                        // old symbol, the passed text is used.
                        String oldRender = (oldSymbol != null) ? oldSymbol.GetAllocationNumber() : oldAlloc;
                        String newRender = newSymbol.GetAllocationNumber();

                        int rungCount = program.GetRungCount();
                        IRungElement currentElement = null;

                        String errorDescription = xmlResourceManager.GetMLString("IDS_REPLACED_DEVICE", "{0}, {1}: The device '{2}' has been replaced by '{3}'.");

                        foreach (IRung r in program.RungList)
                        {
                            int elemCount = r.GetRungElementCount();

                            for (int e = 0; e < elemCount; e++)
                            {
                                currentElement = r.GetRungElement(e);
                                // The element is cloned before its operands change, so the undo
                                // item pushed below restores the original element.
                                IRungElement cloned = ((RungElement)currentElement).DeepClone();

                                int opCount = currentElement.GetNoOfOperands();
                                bool replaced = false;
                                for (int o = 0; o < opCount; o++)
                                {
                                    OperandStruct op = currentElement.GetOperand(o);

                                    // Operands of the RL field type are never rewritten.
                                    if (op.AllocationNumber == oldRender && op.EnumOperandFieldType != EnumOperandFieldType.OPERAND_RL)
                                    {
                                        op.AllocationNumber = newAlloc;
                                        replaced = true;
                                        WindLDR.CommonInterfaces.IError error = new WindLDR.MessageHandler.Error();
                                        error.RungIndex = r.RungIndex;
                                        error.ErrorPositionOnRung = currentElement.StartPosition;
                                        error.ErrorMessage = String.Format(errorDescription, currentElement.GetMnemonicSymbol(), currentElement.GetOperandPrompt(op.Index), oldDevice.AllocationNo, newDevice.AllocationNo);
                                        error.SeverityType = WindLDR.CommonExceptions.Severity.INFORMATION;
                                        error.RungElementID = currentElement.ID;
                                        // Each replaced operand adds an information message naming
                                        // the rung element and the old and new allocation numbers.
                                        WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                    }
                                }
                                // One undo item is pushed per changed element, not per operand,
                                // and the rung and the program are marked as modified.
                                if (replaced)
                                {
                                    IActionDataItem item = new ActionDataItem(
                                        UndoRedoActionType.ACTION_EDITING_RUNGELEMENT,
                                        r.RungIndex,
                                        currentElement.StartPosition,
                                        cloned,
                                        currentElement.GetCoilType(),
                                        0
                                    );
                                    undoStack.PushItem(item);
                                    SetModifiedFlag(id, true);
                                    r.IsModified = true;
                                }
                            }
                        }
                        if (refresh)
                        {
                            ((LadderEditorPage)mainForm.GetActiveDocument()).Invalidate();
                        }
                        success = true;
                    }
                }
            }
            catch
            {
                success = false;
            }
            finally
            {
                this.isOriginatorWCF = false;
                this.isOriginatorNV2 = false;
            }

            return success;
        }

        /// <summary>
        /// Notify monitoring/Simulation to WCF service
        /// </summary>
        /// <param name="isON"></param>
        /// <returns></returns>
        private bool NotifyMonitoringSimulationToWCF(bool isON)
        {
            bool ret = false;
            try
            {
                //if application is NV4
                if(mainForm.Invoker == TALVINIAApplications.NV4)
                {
                    string savedFilePath = mainForm.ScreenManager.GetMainProgram().SavedFilePath;
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Deserialize for Device, this will called by external callers.
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public Device DeSerializeForDevice(string xml)
        {
            try
            {
                Device device = new Device();
                device.DeSerialize(xml);
                return device;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Call the Input dialog and get the dialog result accordign the key pressed.
        /// </summary>
        /// <param name="key">Pressed Character.</param>
        /// <param name="selectedOperand">selected operand</param>
        /// <param name="currentScreenPosition">point</param>
        /// <returns>Returns a dialog result.</returns>
        public DialogResult OpenOperandInputDialog(char key, OperandStruct selectedOperand, Point currentScreenPosition)
        {
            if (mainForm.GetActiveDocument() == null)
            {
                return DialogResult.Cancel;
            }
            LadderEditorPage activeDocument = (LadderEditorPage)mainForm.GetActiveDocument();
            IRungElement currentSelectedRungElement = GetSelectedRungElement(true);

            ITagProvider tagProvider = mainForm.TagManager;
            WindLDR.DialogManager.dialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
            int id = activeDocument.DiagramID;
            IStack undoStack = mainForm.ScreenManager.GetUndoStack(id);
            ILadder mainPrg = mainForm.ScreenManager.GetMainProgram();
            return dialogManager.ShowOperandInputDialog(mainPrg, currentSelectedRungElement, selectedOperand, currentScreenPosition, tagProvider, activeDocument.DiagramID, key, undoStack);
        }

        /// <summary>
        /// Increment/Decrement Operands
        /// </summary>
        /// <param name="keyData"></param>
        public void IncrementDecrementOperands(Keys keyData)
        {
            if (mainForm.GetActiveDocument() == null)
            {
                return;
            }
            if (mainForm.EditorMode != EnumEditorMode.EM_EDIT && mainForm.EditorMode != EnumEditorMode.EM_POINTER)
            {
                return;
            }
            LadderEditorPage ladderDoc = (LadderEditorPage)mainForm.GetActiveDocument();
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
            // The Add key adds one to the operand; every other key subtracts one.
            mainForm.ScreenManager.IncrementDecrementOperands(ladderDoc.DiagramID, keyData == Keys.Add ? 1 : -1, mainForm.ScreenManager.GetUndoStack(ladderDoc.DiagramID));
            ladderDoc.Invalidate();
        }

        /// <summary>
        /// This Method closes the Program Verify Form when user double clicks on a different element in the ladder diagram
        /// </summary>
        public void CloseProgramVerifyForm()
        {
            Form[] controls = new Form[mainForm.OwnedForms.GetLength(0)];
            foreach (Form form in mainForm.OwnedForms)
            {
                if (form is ProgramVerify)
                {
                    form.Close();
                }
            }
        }

        /// <summary>
        /// Builds the MPFS2 binary image by running MPFS2.exe.
        /// </summary>
        /// <param name="sourcePath">source folder path</param>
        /// <param name="destinationPath">target folder path</param>
        /// <returns>always false</returns>
        protected bool ExtractMPFS2BinFile(string sourcePath, string destinationPath)
        {
            bool status = false;
            // The tool runs only when MPFSImg2.bin already exists in the source folder; the
            // returned status is never set to true.
            if(File.Exists(sourcePath + "MPFSImg2.bin"))
            {
                ILadder mainPrg = mainForm.ScreenManager.GetMainProgram();
                string currentExecutingAssemblyPath = ConfigurationManager.ApplicationPath;

                // The separator string is built from the platform separator char; on Windows it
                // gives the executable path "...\MPFS2.exe".
                string innerPath = new string(Path.DirectorySeparatorChar, 1);
                string executableFilePath = currentExecutingAssemblyPath + innerPath + "MPFS2.exe";
                string filelabel = "/mpfs2";
                string filenameflag = "/e";
                string command = " ";

                // Space in the folder path is replaced as is before it is passed to exe file as argumets
                sourcePath = sourcePath.Replace(" ", "%20");
                destinationPath = destinationPath.Replace(" ", "%20");

                Process win32ExportFileMaker = new Process();

                ProcessStartInfo startInfo = new ProcessStartInfo(executableFilePath);
                startInfo.CreateNoWindow = true;
                startInfo.RedirectStandardError = false;
                startInfo.RedirectStandardOutput = true;
                startInfo.UseShellExecute = false;
                startInfo.WorkingDirectory = Path.GetDirectoryName(Application.ExecutablePath);

                //Set the argumets to be passed to MPFS2.exe
                startInfo.Arguments = filelabel + command; //signature for command line
                startInfo.Arguments += filenameflag + command;
                startInfo.Arguments += sourcePath + command; // source path
                startInfo.Arguments += destinationPath + command; //destination path
                startInfo.Arguments += "MPFSImg2.bin"; //destination file name

                win32ExportFileMaker.StartInfo = startInfo;
                win32ExportFileMaker.Start();

                // Redirected standard output is read to the end, then the call blocks until
                // MPFS2.exe exits.
                win32ExportFileMaker.StandardOutput.ReadToEnd();
                win32ExportFileMaker.WaitForExit();
            }

            return status;
        }

        /// <summary>
        /// Gets the zoom settings details from the dialog and passes to the ladder diagram
        /// </summary>
        private void ShowZoomDialog()
        {
            if (mainForm.GetActiveDocument() == null)
            {
                return;
            }
            LDRDocument activeDocument = mainForm.GetActiveDocument();
            IProgramEditor mainCircuitDiagram = null;
            if (GlobalFunctions.IsFBDProgram())
            {
                mainCircuitDiagram = mainForm.FBDScreenManager.GetMainCircuitDaigram();
            }
            else
            {
                mainCircuitDiagram = mainForm.ScreenManager.GetMainProgram();
            }
            Rectangle clientRectangle = new Rectangle();
            WindLDR.DialogManager.dialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
            clientRectangle = activeDocument.ClientRectangle;
            ZoomSetting zoomString = dialogManager.ShowZoomDialog(mainCircuitDiagram, mainForm, clientRectangle);

            // Zoom-to-fit also resets the horizontal scroll of a ladder page to the left edge.
            if (zoomString == ZoomSetting.ZOOMTOFIT && activeDocument is LadderEditorPage)
            {
                ((LadderEditorPage)activeDocument).HorizontalScrollBarValue = 0;
            }
        }

        /// <summary>
        /// Updates the selected ladder diagram info in the monitoring / simulation tile 
        /// </summary>
        /// <param name="programID"></param>
        public void UpdateProgramIDReferences(int programID)
        {
            // Pass the Program Id to the Monitoring/Simulation Manager
            if (monitorSimulationManager != null)
            {
                monitorSimulationManager.UpdateProgramIDReference(programID);
            }
        }

        /// <summary>
        /// This function returns the next avaliable document number
        /// incremented by 1.
        /// </summary>
        /// <returns></returns>
        public int GetNextDocumentNo()
        {
            // The number is moved up until no open document uses it, so it is not reused while
            // that document is open.
            while (FindDocument(nextDocumentNumber.ToString()) != null)
            {
                nextDocumentNumber++;
            }
            
            return nextDocumentNumber;
        }

        /// <summary>
        /// This function will be used to check validity of file name for printable ascii characters.
        /// Returns false if the file name contains any of the non printable ascii character.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private bool CheckNameForPrintableAsciiCharacters(string name)
        {
            char[] nameArray = name.ToCharArray();

            const int startASCIIcode = 32;
            const int endASCIIcode = 127;

            for (int i = 0; i < nameArray.Length; i++)
            {
                // Only codes 32 through 126 pass, the printable ASCII range; any control
                // character, DEL or non-ASCII character rejects the name, and an empty name
                // passes.
                if (nameArray[i] < startASCIIcode || nameArray[i] >= endASCIIcode)
                {

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// This method is used to Invoke the Browser to open the Html file
        /// and set the status flag to true.
        /// </summary>
        /// <param name="fileName">Filename to be Invoked</param>
        public void ViewCustomHTMLFile(String fileName)
        {
            try
            {
                // Invoke the Browser to load the HTML file
                System.Diagnostics.Process.Start(fileName);

                // Treat it as a Modified File and set the Flag
                CustomHtmlData.Instance.isModified = true;
            }
            catch (Exception)
            {
                Console.WriteLine("Error while viewing Custom HTML files");
            }
        }

        /// <summary>
        /// Method for deleting all the Custom HTML files from arbitrary file system
        /// </summary>
        public void DeleteAllCustomHTMLFiles(object SelectedNodeTag)
        {
            if (mainForm.ScreenManager.GetMainProgram() == null)
            {
                return;
            }
            if (String.IsNullOrEmpty(GlobalFunctions.CustomHTMLRootFolderPath))
            {
                return;
            }
           
            string userFilePath = GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath) + "user";

            // A selected tree node replaces the default "user" folder with its own path, and that
            // folder is then deleted itself, not just emptied.
            if (SelectedNodeTag != null)
            {
                userFilePath = SelectedNodeTag.ToString();
            }

            if (Directory.Exists(userFilePath))
            {
                DirectoryInfo d = new DirectoryInfo(userFilePath);

                String msgFilesFrom = xmlResourceManager.GetMLString("CUSTOM_HTML_DELETE_ALL", "All files from '{0}' will be deleted. OK to continue?");
                String caption = xmlResourceManager.GetMLString("CUSTOM_HTML_0", "User Web Page");

                String customHtmlDirectoryName = (SelectedNodeTag == null) ? xmlResourceManager.GetMLString("CUSTOM_HTML_0", "User Web Page") : d.Name;


                if (DialogResult.OK
                .Equals(System.Windows.Forms.MessageBox
                .Show(String.Format(msgFilesFrom,customHtmlDirectoryName), caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)))
                {
                    try
                    {
                        if (SelectedNodeTag != null)
                        {
                            Directory.Delete(userFilePath, true);
                        }
                        else
                        {
                            // Remove all files from the Folder
                            foreach (FileInfo file in d.GetFiles())
                            {
                                file.Delete();
                            }
                            // Remove all the folders exists in the folder
                            foreach (DirectoryInfo dir in d.GetDirectories())
                            {
                                dir.Delete(true);
                            }
                        }
                    }
                    catch (System.UnauthorizedAccessException)
                    {
                        MessageBox.Show("Unauthorised Access for deletion.");
                    }
                    catch
                    {
                        MessageBox.Show("Failed to delete.");
                    }
                    // The project and web data are marked modified even when deletion failed
                    // partway through.
                    SetModifiedFlag(-1, true);
                    CustomHtmlData.Instance.isModified = true;
                }
            }
        }

        /// <summary>
        /// Compare the original bin file with the Htmlfiles bin file
        /// </summary>
        /// <returns>returns true if the files are same</returns>
        protected bool CompareCustomHTMLData()
        {
            bool status = true;
            try
            {
                string originalExportFileBinPath = GlobalFunctions.AppendDirectorySeparator(System.IO.Path.GetDirectoryName(mainForm.ScreenManager.GetMainProgram().FileName)) +
                "MPFSImg2.bin";

                string tempExportFileBinPath = GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "MPFSImg2.bin";

                // A missing image on either side counts as a difference, so false is returned.
                if (File.Exists(originalExportFileBinPath) && File.Exists(tempExportFileBinPath))
                {
                    byte[] originalExportBinFile = File.ReadAllBytes(originalExportFileBinPath);
                    byte[] tempExportBinFile = File.ReadAllBytes(tempExportFileBinPath);

                    // A different length settles it; only images of equal length are compared byte
                    // by byte.
                    if (originalExportBinFile.Length != tempExportBinFile.Length)
                    {
                        status = false;
                    }
                    else
                    {
                        for (int i = 0; i <= tempExportBinFile.Length - 1; i++)
                        {
                            if (originalExportBinFile[i] != tempExportBinFile[i])
                            {
                                status = false;
                                break;
                            }
                        }

                    }
                }
                else
                {
                    status = false;
                }
            }
            catch (Exception)
            {
                status = false;
            }
            return status;
        }

        /// <summary>
        /// Export the sub folders and files present in the User Web Page.
        /// </summary>
        public void ExportUserHtmlFolder()
        {
            try
            {
                FolderBrowserDialog folderbrowserDialog = new FolderBrowserDialog();
                folderbrowserDialog.Description = xmlResourceManager.GetMLString("CUSTOM_HTML_EXPORT_LOCATION", "Select the directory where you want to export 'User web page' data.");

                if (folderbrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    String msgWarning = xmlResourceManager.GetMLString("CUSTOM_HTML_EXPORT_WARNING", "If the same files already exist in the target location, all files are overwritten. OK to continue?");
                    String warningTitle = xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");

                    if (DialogResult.OK == MessageBox.Show(msgWarning, warningTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                    {
                        ILadder mainPrg = mainForm.ScreenManager.GetMainProgram();
                        string exportPath = folderbrowserDialog.SelectedPath;
                        string userFilePath = GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath) + "user";

                        foreach (string file in Directory.GetFiles(userFilePath))
                        {
                            string fileName = Path.GetFileName(file);
                            string destinationFilePath = Path.Combine(exportPath, fileName);
                            // Files at the top level overwrite same-named files in the target
                            // folder.
                            File.Copy(file, destinationFilePath, true);
                        }

                        foreach (string directory in Directory.GetDirectories(userFilePath))
                        {

                            string directoryName = Path.GetFileName(directory);
                            string destinationDirectoryPath = Path.Combine(exportPath, directoryName);

                            // An existing target folder is deleted first, so exported folders
                            // replace old ones fully rather than merging with them.
                            if (Directory.Exists(destinationDirectoryPath))
                            {
                                Directory.Delete(destinationDirectoryPath, true);
                            }

                            GlobalFunctions.CopyFolder(directory, destinationDirectoryPath);
                        }
                    }
                }
            }
            catch (PathTooLongException pathException)
            {
                MessageBox.Show(pathException.Message, xmlResourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, xmlResourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
