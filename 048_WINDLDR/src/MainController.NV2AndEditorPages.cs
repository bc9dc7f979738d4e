using WindLDR.CommunicationManager.TCE;
using CommonClasses;
using ICom;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using ICom.Core;
using TCE;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using WindLDR.CommonClasses;
using WindLDR.CommunicationManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.ScriptManager;
using WindLDR.TagManager;

namespace WINDLDR
{
	/// <summary>
	/// Class MainController.
	/// </summary>
	public partial class MainController
	{
        #region Event Handlers From WNV4
        /// <summary>
        /// Received message to Save Project
        /// </summary>
        /// <param name="Data">The data.</param>
        /// <param name="Tag">The tag.</param>
        /// <returns>System.Boolean.</returns>
        bool OnSaveProject(ref IComSerialize Data, ref IComSerialize Tag)
        {
            CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddReceivedAppInterfaceLog("WindO/I-NV3", "WM_NV_SAVE_PROJECT");

            //The initial project file name
            string strFilePath = mainForm.NV2IComCommunicator.ProjectFileName;
            // Set actual file name
            strFilePath = mainForm.NV2IComCommunicator.TemporaryFolderPath + strFilePath;

            // Get the number of rungs on the main program.
            CommonInterfaces.IProgramEditor mainProgram = MainController.Instance.GetMainProgram();

            // Find the document, which is confusingly stored in the main form.
            LDRDocument document = mainForm.FindDocument(
                ((CommonInterfaces.IProgramEditor)mainProgram).ID);

            // A main program with no elements may have no document yet. One is created here so the
            // save below has a target.
            if (document == null)
            {
                switch (GlobalFunctions.ProgramType)
                {
                    case FT1AProgramType.LadderDiagram:
                        // Make sure that the main program without any ladd element have document.
                        WindLDR.CommonInterfaces.RungManagement.ILadder ladder = mainForm.ScreenManager.GetMainProgram();
                        ladder.SavedFilePath = strFilePath;
                        document = AddMainProgram(ladder);
                        break;
                    case FT1AProgramType.FunctionBlockDiagram:
                        // If no FBD instruction, create FBD document by refresh screen.
                        mainForm.ShowMainForm(FormWindowState.Minimized, false);
                        // The minimized show just above builds the FBD document by refreshing the
                        // screen. It is taken as the active document before the form is hidden
                        // again.
                        document = mainForm.GetActiveDocument();
                        mainForm.HideMainForm();
                        break;
                    default:
                        break;
                }
            }

            // The cached symbol table is a copy of the tags for this
            // program.
            // to update the address range which are used in the symboltable
            WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable = 
                    mainForm.TagManager.GetSymbolTable(-1);

            // strFilePath is TemporaryFolderPath joined to the project file name by plain
            // concatenation, so the folder path has to end with a separator.
            document.FilePath = strFilePath;
            // The undo/redo list is cleared only after this save call returns.
            SaveProjectToFile(true, document.FileName, document.TemporaryFolderPath, strFilePath, DialogResult.OK);
            // now clear when saving 
            MainController.Instance.ClearUndoRedoList();

            mainForm.ProjectWindow.SetFileName(Path.GetFileName(strFilePath));
            mainForm.ProjectWindow.UpdateAllProgramNodes();

            // Delete backup if save successful
            if (!string.IsNullOrEmpty(MainController.Instance.BackupFileName))
            {
                // Only when a backup name exists is the backup removed and the backup timer
                // re-armed.
                DeleteBackupProject();
                EnableBackupTimer(true);
            }

            // Compilation runs after the save, and the modified flag is cleared only when it
            // succeeds.
            bool CompilationResultForNV2 = ConvertProgramToCodeFileForNV2(true);

            if (CompilationResultForNV2 == true)
            {
                SetProjectModifed(false);
            }
            else
            {
                // On failure, the code and comment files in the temporary folder are removed, so
                // no file from an earlier compile remains after a failed one.
                DeleteCodeAndCmtFileFromNVTempFolder();
            }

            // Sent after the flag update, so the reported modified state follows the compile
            // outcome.
            SendCompileMessageStatusToNV2(CompilationResultForNV2, MainController.Instance.IsProjectModified());

            // The save request is answered true even when compilation fails. The outcome reaches
            // NV only through the status message.
            return true;
        }
        /// <summary>
        /// Received message to Close Project
        /// </summary>
        /// <param name="Data">The data.</param>
        /// <param name="Tag">The tag.</param>
        /// <returns>System.Boolean.</returns>
        bool OnCloseProject(ref IComSerialize Data, ref IComSerialize Tag)
        {
            CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddReceivedAppInterfaceLog("WindO/I-NV3", "WM_CLOSE_PROJECT");

            // The ID must be set before CloseProject, because the status sender sends nothing
            // unless the ID is the close or exit request.
            mainForm.CurrentMessageID = WindLDRMessages.WM_CLOSE_PROJECT;
            if (mainForm.CloseProject(CloseReason.UserClosing))
            {
                SendCloseExitProjectMessageStatusToNV2("Yes");
            }
            else
            {
                SendCloseExitProjectMessageStatusToNV2("Cancel");
            }

            DeleteTemporaryFolders();
            return true;
        }
        bool OnExitProject(ref IComSerialize Data, ref IComSerialize Tag)
        {
            CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddReceivedAppInterfaceLog("WindO/I-NV3", "WM_EXIT_PROJECT");

            // The ID and the closing reason are set before Close, so they are already in place
            // while the closing events raised by Close run.
            mainForm.CurrentMessageID = WindLDRMessages.WM_EXIT_PROJECT;
            mainForm.FormClosingReason = CloseReason.FormOwnerClosing;
            mainForm.Close();

            return true;
        }
        /// <summary>
        /// Received message to Download Project
        /// </summary>
        /// <param name="Data">The data.</param>
        /// <param name="Tag">The tag.</param>
        /// <returns>System.Boolean.</returns>
        bool OnDownLoadProject(ref IComSerialize Data, ref IComSerialize Tag)
        {
            CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddReceivedAppInterfaceLog("WindO/I-NV3", "WM_COMPILE_PROJECT");

            //The compile project message has been sent from NV
            bool CompilationResultForNV2 = ConvertProgramToCodeFileForNV2(true);
            SendCompileMessageStatusToNV2(CompilationResultForNV2, MainController.Instance.IsProjectModified());
            if (CompilationResultForNV2 == false)
            {
                DeleteCodeAndCmtFileFromNVTempFolder();
            }

            // Unlike the save handler, this returns the compile result. The status is sent before
            // the files are deleted.
            return CompilationResultForNV2;
        }
        bool OnOnTagCommentUpdation(ref IComSerialize Data, ref IComSerialize Tag)
        {
            CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddReceivedAppInterfaceLog("WindO/I-NV3", "WM_UPDATE_DEVICE");

            UpdateDeviceInformationForNV2(ref Data, ref Tag);
            return true;
        }
        #endregion

        // returns false if something failed
        bool UpdateDeviceInformationForNV2(
            ref IComSerialize data,
            ref IComSerialize tag)
        {
            try
            {
                // Data that is not a Device is ignored.
                if (data is TCE.ICore.Data.Device)
                {
                    IDevice not2 = (IDevice)data;

                    // Allocation numbers starting with "U", and invalid ones, are ignored. Only
                    // the rest are normalised and added to the symbol table.
                    if (!not2.AllocationNo.StartsWith("U") &&
                        WindLDR.Globals.Functions.GlobalFunctions.IsValidAllocationNumber(not2.AllocationNo))
                    {
                        WindLDR.CommonInterfaces.TagManager.ISymbolTable sft =
                            mainForm.TagManager.GetSymbolTable(-1);

                        not2.AllocationNo =
                            WindLDR.Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(not2.AllocationNo);

                        if (not2.Originator.Equals("NV2"))
                        {
                            // Set before sft.Add, so the mark is already in place while Add and
                            // UpdateDevice run.
                            isOriginatorNV2 = true;
                        }

                        sft.Add(not2);

                        // An allocation number that is also its own tag ends here without a TCE
                        // device update. The finally block still clears isOriginatorNV2.
                        if ((not2.AllocationNo == not2.Tag) && (!not2.AllocationNo.Equals(string.Empty)))
                        {
                            return true;
                        }
                        else
                        {
                            TCE.TCEManager.Instance.UpdateDevice(data, true);
                        }
                    }
                }
            }

            catch (Exception ecx)
            {
                // Some error occured during this process, do not want to generate Complete Build Error.
                Console.WriteLine(ecx.Message);
            }
            finally
            {
                // Clearing here covers every exit, including the early return and a swallowed
                // exception. The NV2 origin mark therefore lasts only while the Add and
                // UpdateDevice calls above run.
                isOriginatorNV2 = false;
            }
            return true;
        }

        /// <summary>
        /// Shows the LDR form.
        /// </summary>
        /// <param name="Data">The data.</param>
        /// <param name="Tag">The tag.</param>
        /// <returns>System.Boolean.</returns>
        bool OnLdrShow(ref IComSerialize Data, ref IComSerialize Tag)
        {
            CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddReceivedAppInterfaceLog("WindO/I-NV3", "WM_SHOW_LDR");

            // Only when the form is minimized and not hidden for FT1A touch is the second
            // ShowMainForm argument true.
            if (mainForm.IsMainFormHideForFT1ATouch)
            {
                mainForm.ShowMainForm(FormWindowState.Maximized,false);
            }
            else
            {
                if (mainForm.WindowState == FormWindowState.Minimized)
                {
                    mainForm.ShowMainForm(FormWindowState.Maximized,true);
                }
                else
                {
                    mainForm.ShowMainForm(FormWindowState.Maximized,false);
                }
            }

            return true;
        }

        /// Write the handle of hosting .NET process to a file
        /// in %TEMP%\<progName> to pass to NV3
        /// Seldomly, .NET process does not generate HWND.  If this occurs, terminate the process and start from beining
        public bool SupplyHandleInformationToNV2(string filePath)
        {
            bool returnValue = false;
            TextWriter textWriter = null;

            try
            {
                string strFilepath = filePath;
                // An existing handle file is removed first, so the file holds only this one Hwnd
                // line.
                if (File.Exists(strFilepath))
                {
                    File.Delete(strFilepath);
                }

                //Create the stream writer
                textWriter = new StreamWriter(strFilepath);
                //Write the Hwnd to file to be sent to NV
                textWriter.WriteLine((mainForm.NV2IComCommunicator.IComMessenger.Hwnd).ToString());
                returnValue = true;
            }
            catch
            {
                // Any exception while writing yields false; the writer is still closed in finally.
                returnValue = false;
            }
            finally
            {
                //Close the Text File
                if (textWriter != null)
                {
                    textWriter.Close();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Send Ladder Compile MessageStatus to NV2
        /// </summary>
        /// <param name="value">true- compile successful, false compile failed</param>
        public void SendCompileMessageStatusToNV2(bool value, bool projectModifed)
        {
            CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddSentAppInterfaceLog("WindO/I-NV3", "WM_COMPILE_PROJECT_STATUS");
            IComMessage dataToSend = new IComMessage();
            TCE.ICore.Data.IComString intVal = new TCE.ICore.Data.IComString();

            intVal.Key = "Status";

            // The status text is "<compile result>;<modified flag>". The first part is written as
            // bool.ToString gives it and the second is upper-cased. Example: a successful compile
            // with no pending changes sends "True;FALSE", and a failed compile of a modified
            // project sends "False;TRUE".
            intVal.Value = value.ToString() + ";" + projectModifed.ToString().ToUpperInvariant();
            dataToSend.Data = intVal.Serialize();
            dataToSend.Tag = string.Empty;
            dataToSend.MsgID = WindLDRMessages.WM_COMPILE_PROJECT_STATUS;
            dataToSend.ToAppID = mainForm.NV2IComCommunicator.NV2Handle;

            mainForm.NV2IComCommunicator.IComMessenger.SendMsg(dataToSend);
        }

        /// <summary>
        /// Send close exit project message status to NV2
        /// </summary>
        /// <param name="CloseStatus">Close Status value "Yes"-close automation editor,"No"-close automation editor, "Cancel"-cancel closing automation editor</param>
        public void SendCloseExitProjectMessageStatusToNV2(string closeStatus)
        {
            // Status replies go out only when the invoker is the WNV application.
            if (mainForm.Invoker != TALVINIAApplications.TALVINIA_APP_WNV)
            {
                return;
            }

            if (mainForm.CurrentMessageID == WindLDRMessages.WM_CLOSE_PROJECT)
            {
                CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddSentAppInterfaceLog("WindO/I-NV3", "WM_CLOSE_PROJECT_STATUS");
            }
            else if (mainForm.CurrentMessageID == WindLDRMessages.WM_EXIT_PROJECT)
            {
                CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddSentAppInterfaceLog("WindO/I-NV3", "WM_EXIT_PROJECT_STATUS");
            }

            if (mainForm.CurrentMessageID == WindLDRMessages.WM_CLOSE_PROJECT ||
                mainForm.CurrentMessageID == WindLDRMessages.WM_EXIT_PROJECT)
            {
                IComMessage dataToSend = new IComMessage();
                TCE.ICore.Data.IComString intVal = new TCE.ICore.Data.IComString();

                intVal.Key = "Status";

                intVal.Value = closeStatus;
                dataToSend.Data = intVal.Serialize();
                dataToSend.Tag = string.Empty;
                dataToSend.MsgID = mainForm.CurrentMessageID;
                dataToSend.ToAppID = mainForm.NV2IComCommunicator.NV2Handle;

                mainForm.NV2IComCommunicator.IComMessenger.SendMsg(dataToSend);
                // Resetting to 0 means a later call with no new close or exit request logs and
                // sends nothing.
                mainForm.CurrentMessageID = 0; 
            }
        }

        /// <summary>
        /// Set modified flag to be true or false for all programs and their routines once ambiguity check is performed on the design.
        /// When ambiguity check is not yet performed, then everything (including program name in project window) is shown in RED to signify that the design is modified and not yet compiled, 
        /// and ambiguity check is pending.
        /// When ambiguity check is successfully, then everything is shown in BLACK to signify that the everything is modified and ready to be downloaded.
        /// </summary>
        /// <param name="flag"><c>true</c> set it as modified, <c>false</c> Otherwise.</param>
        protected void SetProjectModifed(bool flag)
        {
            if (GlobalFunctions.IsFBDProgram())
            {
                mainForm.FBDScreenManager.SetModifiedFlagForAllPrograms(flag);
            }
            else
            {
                mainForm.ScreenManager.SetModifiedFlagForAllPrograms(flag);
            }
        }

        public void SetWindLDRExitTimer(System.Timers.ElapsedEventHandler elapsedEventHandler)
        {
            // The interval is reloaded on every call before the timer starts.
            watchdogTimer.Interval = Instance.watchdogTimerInterval;
            // Removing before adding keeps repeated calls from subscribing the same handler twice.
            // Removing a handler that is not subscribed does nothing.
            watchdogTimer.Elapsed -= elapsedEventHandler.Invoke;
            watchdogTimer.Elapsed += elapsedEventHandler.Invoke;
            watchdogTimer.Start();
        }

        protected void SetFileOpeningState(ProjectState fileState)
        {
            // While opening is locked for launching form NV, the state is forced to NEW and the
            // argument is ignored.
            if (!isFileOpeningLockedForLaunchingFormNV)
            {
                Instance.CurrentFileState = fileState;
            }
            else
            {
                Instance.CurrentFileState = ProjectState.NEW;
            }
        }

        protected void RestoreMainForWithPreviusSize()
        {
            //sotre the size
            Size size = mainForm.Size;
            FormWindowState windowForm = mainForm.WindowState;

            // A minimized form is brought back maximized.
            if (windowForm == FormWindowState.Minimized)
            {
                windowForm = FormWindowState.Maximized;
            }

            Point p = mainForm.Location;
            // Size and location are captured before ShowMainForm and written back after it, so
            // showing the form does not leave it at another size or position.
            mainForm.ShowMainForm(windowForm,false);
            mainForm.WindowState = windowForm;
            mainForm.Size = new Size(size.Width, size.Height);
            mainForm.Location = new Point(p.X, p.Y);
            mainForm.BringToFront();
        }

        /// <summary>
        /// Compiles the main program into the code file (and, with comments, the comment file
        /// beside it) that the older panel editor asked for in its temporary folder. False when
        /// the conversion fails.
        /// </summary>
        public bool ConvertProgramToCodeFileForNV2(bool convertWithComments)
        {
            string codeFileName = Path.Combine(mainForm.NV2IComCommunicator.TemporaryFolderPath, mainForm.NV2IComCommunicator.CodeFileName);
            if (GlobalFunctions.IsFBDProgram())
            {
                return ConvertFBDToCodeFile(ref codeFileName, convertWithComments, convertWithComments, true);
            }
            return ConvertLadderToMnemonics(mainForm.ScreenManager.GetMainProgram(), ref codeFileName, convertWithComments, convertWithComments);
        }

        protected void DeleteCodeAndCmtFileFromNVTempFolder()
        {
            // string.Format turns a null path into an empty string, so the check below also covers
            // null.
            string tempFolderPath = string.Format(@"{0}", mainForm.NV2IComCommunicator.TemporaryFolderPath);
            if (!string.IsNullOrEmpty(tempFolderPath))
            {
                // Directory.GetFiles throws when the folder does not exist. Only the named code
                // file is deleted, and only when the folder holds at least one .cod file; other
                // .cod files stay.
                string[] filesInFolder = Directory.GetFiles(tempFolderPath, "*.cod");
                string deleteFilePath = string.Empty;
                
                // Delete Code file?
                if (filesInFolder.Length > 0)
                {
                    deleteFilePath = tempFolderPath + @"\" + mainForm.NV2IComCommunicator.CodeFileName;
                    if (File.Exists(deleteFilePath))
                    {
                        File.Delete(deleteFilePath);
                    }
                }

                // Delete Comment file
                filesInFolder = Directory.GetFiles(tempFolderPath, "*.cmt");
                // The same rule applies to the named comment file and *.cmt.
                if (filesInFolder.Length > 0)
                {
                    deleteFilePath = tempFolderPath + @"\" + mainForm.NV2IComCommunicator.CommentFileName;
                    if (File.Exists(deleteFilePath))
                    {
                        File.Delete(deleteFilePath);
                    }
                }
            }
        }
        #region Monitor function
        /// <summary>
        /// Sends the monitoring notification message from V3 to WNv2 for Ft1A Touch.
        /// </summary>
        private void SendMonitoringNotificationMessageToWNV2()
        {
            CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddSentAppInterfaceLog("WindO/I-NV3", "WM_MONITOR_FUNCTION");

            IComMessage dataToSend = new IComMessage();
            TCE.ICore.Data.IComString intVal = new TCE.ICore.Data.IComString();

            intVal.Key ="Monitoring";
            intVal.Value = string.Empty;
            dataToSend.Data = intVal.Serialize();
            dataToSend.Tag = string.Empty;
            dataToSend.MsgID = WindLDRMessages.WM_MONITOR_FUNCTION;
            dataToSend.ToAppID = mainForm.NV2IComCommunicator.NV2Handle;

            //Send the message
            mainForm.NV2IComCommunicator.IComMessenger.SendMsg(dataToSend);
        }

        /// <summary>
        /// Periodically, this function is called to get endian settngs for ft1a display
        /// </summary>
        private void GetEndianSettngsForWNV2()
        {
            // Only FT1A displays request monitoring and apply the stored endian value.
            if (WindLDR.Globals.Functions.GlobalFunctions.IsFT1ADisplay(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
            {
                SendMonitoringNotificationMessageToWNV2();

                // 0 selects lower word first, and any other value selects upper word first. The
                // value is whatever the last Endian reply in OnMonitoringData stored.
                switch (Instance.endianSettingForTouch)
                {
                    case 0:
                        WindLDR.Globals.Functions.GlobalFunctions.IsEndianUpperWord = false;
                        break;
                    default:
                        WindLDR.Globals.Functions.GlobalFunctions.IsEndianUpperWord = true;
                        break;
                }
            }
        }

        private void SetGlobalEndianSettngsForWNV4()
        {
            //fit r04 touch and jx touch endian application
            if (WindLDR.Globals.Functions.GlobalFunctions.IsFT2ATouch(WindLDR.Globals.Functions.GlobalFunctions.PLCType) ||
                WindLDR.Globals.Functions.GlobalFunctions.IsFT1J(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
            {
                // For FT2A touch and FT1J, the word order comes from the PLC function area
                // settings. Other types keep the current global value.
                WindLDR.Globals.Functions.GlobalFunctions.IsEndianUpperWord = Instance.GetPlc().GetFunctionAreaSettings().IsEndianUpperWord;
            }
        }

        /// <summary>
        /// Events occurs when received monitoring data is from NV2.
        /// </summary>
        /// <param name="Data">The data.</param>
        /// <param name="Tag">The tag.</param>
        /// <returns>System.Boolean.</returns>
        private bool OnMonitoringData(ref IComSerialize Data, ref IComSerialize Tag)
        {
            CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddReceivedAppInterfaceLog("WindO/I-NV3", "WM_MONITOR_FUNCTION_STATUS");

            // This is a direct cast, so data that is not an IComString throws
            // InvalidCastException. The null check only catches null Data.
            TCE.ICore.Data.IComString comString = (TCE.ICore.Data.IComString)Data;

            if (comString == null)
            {
                return false;
            }

            if (comString.Key.Equals("Endian"))
            {
                // int.Parse throws on a non-numeric value. Keys other than "Endian" are accepted
                // and ignored.
                Instance.endianSettingForTouch = int.Parse(comString.Value);
            }
            return true;
        }

        public void SetResetSelectedBlockElement(FBCommonInterfaces.IFunctionBlock block, bool state)
        {
            string operand = block.OperandStructure.AllocationNumber;

            // Constants and block operands are never written. Other operands get a single bit, "1"
            // or "0", and only when the block parameter is valid in simulation.
            if(EnumOperandTypes.Constant != WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(operand) &&
                EnumOperandTypes.BlockRelay != WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(operand))
            {
                string val = string.Empty;
                
                if (block.IsValidParameterInSimulation)
                {
                    val = (state ? "1" : "0");
                    monitorSimulationManager.WriteOperandNewValue(operand, 1, val, true);
                }
            }
        }
        #endregion

        /// <summary>
        /// Update the element property sheet for current FBD command and block selection.
        /// </summary>
        protected void UpdatePropertySheetForSelectedFunctionBlock()
        {
            // checking current active document is whether FBD document or Ladder document.
           LDRDocument document = mainForm.GetActiveDocument();

            if (document == null)
            {
                return;
            }

            // Without a property handler (no FBD program made yet) the sheet is left as it is; the
            // handler's first collection is built when a block is shown.
            if (objPropertyHandler == null)
            {
                return;
            }

            FBCommonInterfaces.IFBEntityView blockElement = mainForm.FBDScreenManager.GetSelectedCircuitElement(document.DiagramID);

            if (blockElement != null)
            {
                if (blockElement.DrawEntity != null)
                {
                    ShowPropertySheetForSelectedInstruction();
                }

                // Values are refreshed for any selected element, even one without a DrawEntity.
                mainForm.PropertyWindow.UpdatePropertyValues() ;
            }
            else
            {
                // With no selection, the grid is cleared.
                mainForm.PropertyWindow.SetPropertyGridDisplay(null, string.Empty);
            }
        }

        /// <summary>
        /// This function need to be implemented on the sub class.
        /// Checks if is project modified.
        /// </summary>
        /// <returns>true - if is project modified,  false - if is not project modified</returns>
        public virtual bool IsProjectModified()
        {
            // The base always reports unmodified, so status messages carry FALSE for the modified
            // flag unless a subclass overrides this.
            return false;
        }

        /// <summary>
        /// This function need to be implemented on the sub class.
        /// Notify to changed indicator for ladder screen.        
        /// </summary>
        /// <param name="a_LadderDiagramID">A_ladder diagram ID.</param>
        /// <param name="a_isModified">A_is modified.</param>
        public virtual void SetModifiedFlag(int a_LadderDiagramID, bool a_isModified)
        {
        }

        /// <summary>
        /// This function need to be implemented on the sub class.
        /// Notify to changed indicator for executive save.        
        /// </summary>
        public virtual void SetIsModifiedBySpecificInstructions(List<int> targetInstruction)
        {
        }

        /// <summary>
        /// This function need to be implemented on the sub class.
        /// Update Text Object Location For SnapToGrid.
        /// </summary>
        /// <param name="textObject">The text object.</param>
        public virtual void UpdateTextObjectLocationForSnapToGrid(
            FBCommonInterfaces.ITextObject textObject)
        {
        }

        /// <summary>
        /// This function need to be implemented on the sub class.
        /// Auto insert terminal from dialog
        /// </summary>
        /// <param name="operand">operand</param>
        /// <param name="blockNumber">block number</param>
        /// <param name="propertyNumer">Terminal PropertyNumber</param>
        public virtual void AutoInsertTerminalFromDialog(
            string operand,
            string blockNumber,
            int propertyNumer)
        {

    }

        /// <summary>
        /// Show FC6A Expansion Module Page.
        /// </summary>
        public virtual void ShowFC6AExpansionModulePage()
        {
        }

        /// <summary>
        /// Update Project window for FC6A Expansion Module.
        /// </summary>
        public virtual void UpdateProjectWindowForFC6AExpansionModule()
        {
        }

        /// <summary>
        /// Close Not Supported FC6A Expansion Module Page.
        /// </summary>
        public virtual void CloseNotSupportedFC6AExpansionModulePage()
        {

        }

        /// <summary>
        /// Close Not Supported FC6A Recipe Tab Page.
        /// </summary>
        public virtual void CloseNotSupportedFC6ARecipeTabPage()
        {

        }
            
        public virtual void ApplicationModeStateOnRecipeEditor()
        {

        }

        /// <summary>
        /// Verify whether all FC6A Expansion Module Configurations(Wire Genie) in ProjectTree is valid.
        /// </summary>
        /// <returns>
        /// false, if any of FC6A Expansion Module Configuration(Wire Genie) is invalid, 
        /// OR if not able to communicate with HMI or HMI has NO Expansion Module, 
        /// TRUE, otherwise.
        /// </returns>
        public virtual bool VerifyExpansionModuleConfiguration()
        {
            // The base accepts every configuration.
            return true;
        }

        /// <summary>
        /// Verify the Remote HOST connection status, to verify the connectivity for completing CC-Link related works.
        /// </summary>
        /// <returns>False if failed to connect with remote client, else TRUE</returns>
        public virtual bool VerifyRemoteHost()
        {
           // The base always reports the host as reachable.
           return true;
        }

        /// <summary>
        /// Updates the CRW data to em editor.
        /// </summary>
        /// <param name="crwDataList">The CRW data list.</param>
        public virtual void UpdateCRWDataToEMEditor(List<DeviceInfo> crwDataList)
        {

        }

        /// <summary>
        /// Notifies if Monitoring started to EM Editor.
        /// </summary>
        /// <param name="isMonitoringStarted">Set true, if monitoring is started,
        /// Set false if Monitroing is stopped.</param>
        /// <param name="protocol">Set the deault protocol for Monitoring 
        /// Start/Stop Monitoring Feature.</param>
        public virtual void NotifyMonitoringToExpansionModuleEditor(bool isMonitoringStarted, WindLDR.CommonInterfaces.IProtocol protocol)
        {
           
        }
        public virtual void UpdateProjectWindowForFC6ARecipe()
        {

        }

        public virtual void CreateRecipe(int recipeNo)
        {
        }

        public virtual void ShowRecipePage(int recipeNo, bool isInfoWindowMsg, string recipeControl)
        {
        }

        public virtual void DeleteRecipeBlock(int recipeNo)
        {

        }

        public virtual void DeleteAllRecipe()
        {

        }

        #region Web Page Editor

        private WindLDR.WebPageEditor.WebPageEditor webPageEditor;

        /// <summary>
        /// Web page editor
        /// </summary>
        public WindLDR.WebPageEditor.WebPageEditor WebPageEditor
        {
            get
            {
                // Created once and rooted at the main program's folder as it is at that moment.
                // ExitWebPageEditor drops the instance, so the next access uses the current
                // folder.
                if (webPageEditor == null)
                {
                    webPageEditor = new WindLDR.WebPageEditor.WebPageEditor(WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(GetMainProgram().FileName)));
                }

                return webPageEditor; 
            }
        }

        /// <summary>
        /// Opens the Symbol Factory dialog of the picture manager; the symbols made are saved into
        /// symbolSaveFolder (as the panel editor's web page import does).
        /// </summary>
        public void LaunchSymbolFactory(string symbolSaveFolder)
        {
            GlobalFunctions.IsImportFromWebPageEditor = true;

            var handler = new WindOINV3.PictureManager.Handlers.PictureManagerDlgHandler(new WindOINV3.CDC.PictureBrowserCDC());
            handler.FolderPathForWebPageImportFromSymbolFactory = symbolSaveFolder;
            handler.ShowSymbolFactoryDialog();

            GlobalFunctions.IsImportFromWebPageEditor = false;
        }

        /// <summary>
        /// Launch Web page editor
        /// </summary>
        /// <param name="pageFile">File path of HTML file</param>
        public void LaunchWebPageEditor(string pageFile)
        {
            WindLDR.CommonInterfaces.RungManagement.ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS fas = (WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS)ladder.GetPlc().GetFunctionAreaSettings();
            if (fas is WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A_Book)
            {
                // Validates whether following two settings have been done or not.
                // 1. Module Settings > "Use Web Page Editor"
                // 2. Module Settings > "CPU" tab > "Use HMI Module Settings CPU Web Page Editor
                // 3. Module Settings > "Enable Web server"
                // 4. Module Settings > "CPU" tab > "Enable Web server

                var fasFC6ABook = (WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A_Book)fas;
                
                bool isHmiWebPageEditorUsed = fasFC6ABook.IsWebPageEditorUsedCPU();
                bool isHmiWebServerEnabled = fasFC6ABook.IsEnableWebServerCPU();
                bool isCPUWebPageEditorUsed = fasFC6ABook.IsWebPageEditorUsed();
                bool isCPUWebServerEnabled = fasFC6ABook.IsEnableWebServer();
                
                bool useHMISettings = true;
                // For FC6A Book, either pair is enough: editor used plus web server enabled, from
                // the HMI pair or from the CPU pair.
                if (!isHmiWebPageEditorUsed || !isHmiWebServerEnabled)
                {
                    useHMISettings = false;
                }
                
                bool useCPUSettings = true;
                if (!isCPUWebPageEditorUsed || !isCPUWebServerEnabled)
                {
                    useCPUSettings = false;
                }

                // The error is shown only when neither pair is fully enabled.
                if (!useHMISettings && !useCPUSettings)
                {
                    string msg = xmlResourceManager.GetMLString("ERROR_MSG_WEB_PAGE_EDITOR_2", "In order to use Web Page Editor, please check \"Use Web Page Editor\" on HMI Module Settings dialog or Function Area Settings dialog.");
                    string title = xmlResourceManager.GetMLString("IDS_ERROR", "Error");
                    MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }                
            }
            else
            {
                // Not FC6A BOOK (FC6A Standard, FC6B, FT1A, etc.)
                // Use the HMI Module Settings values only.
                if (!fas.IsWebPageEditorUsed() || !fas.IsEnableWebServer())
                {
                    // Other PLCs need both flags from their single set of settings.
                    string msg = xmlResourceManager.GetMLString("ERROR_MSG_WEB_PAGE_EDITOR_0", "In order to use Web Page Editor, please check 'Use Web Page Editor' on HMI Module Settings dialog.");
                    string title = xmlResourceManager.GetMLString("IDS_ERROR", "Error");
                    MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            

            string tempFolderPath = WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(ladder.FileName));

            WindOINV4.WebPageEditor.ResultCode ret = WindOINV4.WebPageEditor.ResultCode.Success;
            // The server is launched once per editor instance. When it is already running, the
            // loop is skipped, ret stays Success and the page opens directly. Otherwise there are
            // at most retryCountForWebPageEditor + 1 attempts, stopping at the first Success.
            if (!WebPageEditor.IsLaunchedServer)
            {
                // If the user editing port number with same edit port number as other windLDR process.
                // At first, WebPageEditor launches HttpIoServer.
                // Then, HttpIoServer cannnot open listener as edit port number so it is failed.
                // In this case, WebPageEditor re-try launch HttpIoServer with another edit port number.
                // If HttpIoServer is launched successfully, stop re-sening.
                // When HttpIoServer opening simulation port is failed, WebPageEditor must launch HttpIoServer with another simulation port number.
                // In this case, just update port number and re-launch HttpIoServer.
                // Because the simulation setting is already same as HttpIoServer but opening simulation port is failed.
                for (int i = 0; i <= retryCountForWebPageEditor; i++)
                {
                    // The edit port rises by one per attempt, and past 65535 the attempt index
                    // itself is used. Example: with EditPortNumber 65534, attempts 0, 1 and 2 try
                    // ports 65534, 65535 and then 2.
                    int editPortNumber = WindLDROptionsData.Instance.EditPortNumber + i <= 65535 ? WindLDROptionsData.Instance.EditPortNumber + i : i;
                    // The simulation port is the same in every attempt; only the edit port changes
                    // between tries.
                    int simulationPortNumber = WindLDROptionsData.Instance.SimulationPortNumber;

                    ret = WebPageEditor.LaunchHttpIoServer(editPortNumber, simulationPortNumber);
                    if (ret == WindOINV4.WebPageEditor.ResultCode.Success) break;
                }
            }

            // When every launch attempt fails, the error is shown and the page is not opened.
            if (ret == WindOINV4.WebPageEditor.ResultCode.Success)
            {
                WebPageEditor.LaunchWebPageEditor(pageFile);
            }
            else
            {
                MessageBox.Show(xmlResourceManager.GetMLString("WEB_PAGE_EDITOR_LAUNCH_FAILED_0"), xmlResourceManager.GetMLString("IDS_ERROR"), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shut down HttpIoServer process
        /// </summary>
        public void ExitWebPageEditor()
        {
            if (webPageEditor != null) { webPageEditor.ExitHttpIoServer(); }
            // Set to null even when never created, so the next access builds a new instance with
            // no running server.
            webPageEditor = null;
        }

        public void DeleteAllWebPageEditorFiles()
        {
            string path = GetSavedFolderForPageFile();

            // DeleteWebPageEditorFiles does not descend into subfolders, so each subfolder is
            // cleared by its own call. The folders themselves and the system resource files
            // remain.
            DeleteWebPageEditorFiles(path + "image");
            DeleteWebPageEditorFiles(path + "video");
            DeleteWebPageEditorFiles(path + "lamp");
            DeleteWebPageEditorFiles(path + "switch");
            DeleteWebPageEditorFiles(path);
        }

        /// <summary>
        /// Check WebPageEditor system resource file.
        /// </summary>        
        /// <param name="filePath">The path of the file want to check.</param>
        /// <returns>
        /// true, if the file is in WebPageEditor system resource list.
        /// false, otherwise.
        /// </returns>
        public bool IsWebPageEditorSystemResourceFile(string filePath)
        {
            bool isSystemResourceFile;

            string fileName = Path.GetFileName(filePath);
            // The match is by file name only, with case-sensitive comparison. A file with one of
            // these names is kept in any folder, but "Tank.png" would not be.
            if
            (
                fileName == "tank.png" ||
                fileName == "def_video.mp4" ||
                fileName == "lamp1_0.png" ||
                fileName == "lamp1_1.png" ||
                fileName == "l_off.png" ||
                fileName == "l_on.png" ||
                fileName == "switch1_0.png" ||
                fileName == "switch1_3.png" ||
                fileName == "r_off.png" ||
                fileName == "r_on.png"
            )
            {
                isSystemResourceFile = true;
            }
            else
            {
                isSystemResourceFile = false;
            }

            return isSystemResourceFile;
        }

        public void DeleteWebPageEditorFiles(string path)
        {
            // A missing folder is skipped. Only top-level files are looked at.
            if (!(!Directory.Exists(path)))
            {
                string[] existAllFiles = Directory.GetFiles(path);
                foreach (string existFile in existAllFiles)
                {
                    if (IsWebPageEditorSystemResourceFile(existFile))
                    {
                        continue;
                    }

                    File.Delete(existFile);
                }
            }
        }

        public void DeleteSelectedFile(string filePath)
        {
            // Delete ?
            string msg = xmlResourceManager.GetMLString("CUSTOM_HTML_DELETE", "The selected file will be deleted. OK to continue?");
            string title = xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");
            DialogResult ret = MessageBox.Show(msg, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            if (ret.Equals(DialogResult.OK))
            {
                // The file is deleted only after OK, and only if it still exists. Nothing happens
                // on Cancel.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
        }

        public void ImportImageFile(object SelectedNodeTag, string folder)
        {
            OpenFileDialog dlgOpen = new OpenFileDialog();

            WindLDROptionsData windLDROptionsData = WindLDROptionsData.Instance;
            string filter = "Image Files (*.jpg; *.gif; *.bmp; *.png; *.tiff) | *.jpg;*.gif;*.bmp;*.png;*.tiff";
            dlgOpen.Filter = WindLDR.Globals.Functions.GlobalFunctions.GetCultureSpecificFileType(filter);
            dlgOpen.Multiselect = true;
            dlgOpen.InitialDirectory = WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator(windLDROptionsData.DefaultFileLocation);

            if (dlgOpen.ShowDialog() == DialogResult.OK)
            {
                string path = GetSavedFolderForPageFile();
                // The target folder under the saved page folder is created on first import.
                string savingFolder = WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator(path + folder);
                if (!Directory.Exists(savingFolder))
                {
                    Directory.CreateDirectory(savingFolder);
                }

                SaveImageVideoFiles(dlgOpen.FileNames, savingFolder);
            }
        }

        public void ImportVideoFile(object SelectedNodeTag)
        {
            OpenFileDialog dlgOpen = new OpenFileDialog();

            WindLDROptionsData windLDROptionsData = WindLDROptionsData.Instance;
            string filter = "Video Files (*.mp4) | *.mp4";
            dlgOpen.Filter = WindLDR.Globals.Functions.GlobalFunctions.GetCultureSpecificFileType(filter);
            dlgOpen.Multiselect = true;
            dlgOpen.InitialDirectory = WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator(windLDROptionsData.DefaultFileLocation);

            if (dlgOpen.ShowDialog() == DialogResult.OK)
            {
                string path = GetSavedFolderForPageFile();
                // Videos always go to the "video" subfolder, whichever node is selected.
                string savingFolder = WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator(path + "video");
                if (!Directory.Exists(savingFolder))
                {
                    Directory.CreateDirectory(savingFolder);
                }

                SaveImageVideoFiles(dlgOpen.FileNames, savingFolder);
            }
        }

        /// <summary>
        /// Copies the chosen image or video files into savingFolder (which ends with a separator);
        /// a file of the same name there is replaced.
        /// </summary>
        private void SaveImageVideoFiles(string[] fileNames, string savingFolder)
        {
            foreach (string fileName in fileNames)
            {
                string destinationFile = savingFolder + Path.GetFileName(fileName);
                if (!string.Equals(Path.GetFullPath(fileName), Path.GetFullPath(destinationFile), StringComparison.OrdinalIgnoreCase))
                {
                    File.Copy(fileName, destinationFile, true);
                }
            }
        }

        public string GetSavedFolderForPageFile()
        {
            WindLDR.CommonInterfaces.RungManagement.ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            if (ladder != null)
            {
                // Example: a main program whose file sits in folder P gives
                // "P\CustomHTML\viewer\setting\", with a trailing separator.
                return WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(ladder.FileName)) +
                        WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator("CustomHTML") +
                        WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator("viewer") +
                        WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator("setting");
            }
            else if (!string.IsNullOrEmpty(WindLDR.Globals.Functions.GlobalFunctions.CustomHTMLRootFolderPath))
            {
                // CustomHTML is not appended here; only viewer and setting are added to the root
                // path.
                return WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator(WindLDR.Globals.Functions.GlobalFunctions.CustomHTMLRootFolderPath) +
                        WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator("viewer") +
                        WindLDR.Globals.Functions.GlobalFunctions.AppendDirectorySeparator("setting");
            }
            else
            {
                // Callers get an empty string when neither a main program nor a root path is
                // known.
                return string.Empty;
            }
        }
        #endregion
    }

}
