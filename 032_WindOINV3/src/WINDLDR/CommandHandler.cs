/*
 * Routes editor commands to dialogs. Each method creates a fresh dialog manager, hands it the
 * caller's arguments plus editor state fetched from MainController, and lets it show the dialog.
 * The instruction-dialog paths pass operands, data type and settings by ref, so the dialog's edits
 * flow back to the caller, and they attach MainController callbacks to the new manager before
 * showing it. The custom monitor methods change the program editor's monitor list, write the list
 * through a LadderSerialiser and then mark the program modified. The tag provider given to the
 * constructor is passed on to every instruction dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.Serialization;

namespace WINDLDR
{
    /// <summary>
    /// This is the handler class for the commands. 
    /// </summary>
    internal class CommandHandler
    {
        /// <summary>
        /// Tag provider handed to every instruction dialog. It is set by the constructor and is
        /// public, so a later assignment changes what later dialogs receive.
        /// </summary>
        public ITagProvider tagManager = null;

        #region Used Variables
        private MainForm mdiParentForm;
        #endregion


        #region "Constructor"
        /// <summary>
        /// Creates a new command handler
        /// </summary>
        public CommandHandler(ITagProvider tagManager)
        {
            this.tagManager = tagManager;
        }
        #endregion


        /// <summary>
        /// Executes the specified command
        /// </summary>
        /// <param name="cursorID">Command specified</param>
        public int ExecuteCommand(ref int cursorID, int symbolTableId, ref List<OperandStruct> symbolRefSource, ref EnumDataTypes dataType, IProgram currentProgram, params int[] settingTab)
        {
            // Delegates to the IProgram overload of ShowInstructionDialog. The ref arguments carry
            // back whatever the dialog changed, and the method returns 0 in every case.
            ShowInstructionDialog(ref cursorID, symbolTableId, ref symbolRefSource, ref dataType, currentProgram, settingTab);
            return 0;
        }

        /// <summary>
        /// Overload for editors that exchange communication data. communicationData travels by ref
        /// to the dialog and back, and the result is always 0.
        /// </summary>
        public int ExecuteCommand(ref int cursorID, int symbolTableId, ref List<OperandStruct> symbolRefSource, ref EnumDataTypes dataType, ref string[] communicationData, CommonInterfaces.IProgramEditor currentProgram, params int[] settingTab)
        {
            ShowInstructionDialog(ref cursorID, symbolTableId, ref symbolRefSource, ref dataType, ref communicationData, currentProgram, settingTab);
            return 0;
        }

        /// <summary>
        /// Overload driven by a rung element configuration and the tab to open. The configuration
        /// is passed by ref so the caller sees the dialog's edits, and 0 is always returned.
        /// </summary>
        public int ExecuteCommand(ref int cursorID, int symbolTableId, ref List<OperandStruct> symbolRefSource, ref CommonInterfaces.IRungElementConfiguration rungElementConfigurationData, int selectedTabIndex)
        {
            ShowInstructionDialog(ref cursorID, symbolTableId, ref symbolRefSource, ref rungElementConfigurationData, selectedTabIndex);
            return 0;
        }

        /// <summary>
        /// Opens the dialog box associated with the specified cursor.
        /// This function manages all the registered classes for each type of dialog box.
        /// </summary>
        /// <param name="Command">Command Id</param>
        public void ShowInstructionDialog(ref int Command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ref EnumDataTypes dataType, IProgram currentProgram, params int[] settingTab)
        {
            // A new manager is created on each call, so the script manager handler added below is
            // subscribed once per manager and never piles up across calls.
            WindLDR.DialogManager.dialogManager ladderDialogManager = new WindLDR.DialogManager.dialogManager();

            // The dialog receives the main program's ladder in addition to currentProgram.
            ILadder ladder = MainController.mainForm.ScreenManager.GetMainProgram();

            ((IDialogManager)ladderDialogManager).DelegateShowScriptManagerDialog += MainController.Instance.ShowScriptManagerDialog;

            ((IDialogManager)ladderDialogManager).ShowInstructionDialog(ref Command, symbolTableId, ref symbolRefSource, tagManager, ref dataType, currentProgram, ladder, settingTab);
        }

        /// <summary>
        /// Opens the dialog box associated with the specified cursor.
        /// This function manages all the registered classes for each type of dialog box.
        /// </summary>
        /// <param name="Command">Command Id</param>
        public void ShowInstructionDialog(ref int Command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ref EnumDataTypes dataType, ref string[] communicationData, CommonInterfaces.IProgramEditor currentProgram, params int[] settingTab)
        {
            // Only function block circuit diagrams get MainController's auto terminal insertion
            // handler, and the null test keeps it to a single subscription on this new manager.
            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();

            //Function Block Program
            if (currentProgram is FBCommonInterfaces.ICircuitDiagram && dialogManager.DelegateAutoFBInsertion == null)
                dialogManager.DelegateAutoFBInsertion += new DelInsertAutoTerminal(MainController.Instance.AutoInsertTerminalFromDialog);

            // communicationData is passed by ref so data edited in the dialog reaches the caller.
            dialogManager.ShowInstructionDialog(ref Command, symbolTableId, ref symbolRefSource, tagManager, ref dataType, ref communicationData, currentProgram, settingTab);
        }

        public void ShowInstructionDialog(ref int Command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ref CommonInterfaces.IRungElementConfiguration rungElementConfigurationData, int selectedTabIndex)
        {
            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();

            // Picks the editor the dialog works against. This is the ladder main program normally,
            // or the main circuit diagram when GlobalFunctions reports a function block program,
            // and only the latter gets the auto terminal insertion handler.
            CommonInterfaces.IProgramEditor ladder = null;
            if (!GlobalFunctions.IsFBDProgram())
                ladder = MainController.mainForm.ScreenManager.GetMainProgram();
            else
            {
                ladder = MainController.mainForm.FBDScreenManager.GetMainCircuitDaigram();

                //Function Block Program
                if (dialogManager.DelegateAutoFBInsertion == null)
                    dialogManager.DelegateAutoFBInsertion += new DelInsertAutoTerminal(MainController.Instance.AutoInsertTerminalFromDialog);
            }

            // Unlike the other overloads, this one passes the rung element configuration and the
            // tab index instead of a data type and a settings array.
            dialogManager.ShowInstructionDialog(ref Command, symbolTableId, ref symbolRefSource, tagManager, ref rungElementConfigurationData, selectedTabIndex, ladder);
        }

        /// <summary>
        /// Thin forwarder, like most of the monitor and settings methods that follow. A new dialog
        /// manager is created for each call and the arguments are passed through unchanged.
        /// </summary>
        public void ShowBatchMonitor(object ownerWindow, IMonitorSimulationManager monitorSimulationManager)
        {

            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();

            dialogManager.ShowBatchMonitor(ownerWindow, monitorSimulationManager);
        }//ShowBatchMonitorDialog

        public void ShowCommunicationMonitor(MainForm mainForm, IMonitorSimulationManager monitorSimulationManager, WindLDR.CommonInterfaces.IProtocol protocol, CommonInterfaces.IProgramEditor program, bool editedProgramLoaded)
        {
            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
            dialogManager.ShowCommunicationMonitor(mainForm, monitorSimulationManager, protocol, program, editedProgramLoaded);
        }//ShowCommunicationMonitor

        public void ShowPulseMonitor(MainForm mainForm, IMonitorSimulationManager monitorSimulationManager, WindLDR.CommonInterfaces.IProtocol protocol)
        {
            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
            dialogManager.ShowPulseMonitor(mainForm, monitorSimulationManager, protocol);
        }//ShowPulseMonitor

        public void ShowUserProgramExecutionErrorHistoryDialog(MainForm mainForm, IMonitorSimulationManager monitorSimulationManager)
        {
            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
            dialogManager.ShowUserProgramExecutionErrorHistoryDialog(mainForm, monitorSimulationManager);
        }//ShowUserProgramExecutionErrorHistoryDialog

        /// <summary>
        /// Opens the custom monitor of the main program with the given name (a new one when the
        /// name is empty or not found).
        /// </summary>
        public void ShowOnlineCustomMonitorDialog(MainForm mainForm, IMonitorSimulationManager monitorSimulationManager, string customMonitorName = "")
        {
            // Looks up the named monitor in the main program's list. A negative index from the
            // lookup leaves customMonitorData null, so the dialog is given no stored data.
            CommonInterfaces.IProgramEditor program = MainController.Instance.GetMainProgram();
            int index = program.CustomMonitorList.GetCustomMonitorDataIndex(customMonitorName);
            object customMonitorData = index >= 0 ? program.CustomMonitorList[index] : null;
            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
            // The update callback is set before the dialog is shown, so changes made in the dialog
            // go back through MainController.UpdateCustomMonitorData.
            dialogManager.OnUpdateCustomMonitorDialog = MainController.Instance.UpdateCustomMonitorData;
            // The dialog also gets the symbol table returned by GetSymbolTable(-1) and the monitor
            // names already in use, along with the requested name and its data.
            dialogManager.ShowOnlineCustomMonitorDialog(mainForm, monitorSimulationManager, mainForm.TagManager.GetSymbolTable(-1), customMonitorName, customMonitorData, program.GetAvailableCustomMonitorNames());
        }//ShowOnlineCustomMonitorDialog

        public void ShowForceIODialog(MainForm mainForm, IMonitorSimulationManager monitorSimulationManager, DelShowCrossReferenceThruForceIO delShowCrossReferenceThruForceIO)
        {
            // When mainForm reports that forcing is unsupported, only an error box is shown and no
            // dialog manager is created.
            if (!mainForm.ForceSupported)
            {
                XMLResourceManager resManager = XMLResourceManager.Default;
                string mLString = resManager.GetMLString("IDS_FORCE_SYSTEM_VER", "I/O Force function requires system version {0} or higher.");
                string captionMsg = resManager.GetMLString("IDS_ERROR", "Error");
                // String.Format puts 200 into {0}, so the English text reads "I/O Force function
                // requires system version 200 or higher."
                MessageBox.Show(String.Format(mLString, 200), captionMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            else
            {
                IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
                dialogManager.ShowForceIODialog(mainForm, monitorSimulationManager, delShowCrossReferenceThruForceIO);
            }
        }//ShowForceIODialog

        /// <summary>
        /// noOfComPorts is passed straight through to the simulation settings dialog along with the
        /// monitor and simulation manager.
        /// </summary>
        public void ShowSimulationSettingsDialog(int noOfComPorts, IMonitorSimulationManager monitorSimulationManager)
        {
            IDialogManager dlgmanager = new WindLDR.DialogManager.dialogManager();
            dlgmanager.ShowSimulationSettingsDialog(noOfComPorts, monitorSimulationManager);
        }//ShowSimulationSettingsDialog

        public void ShowSerialPortMonitorDialog(MainForm mainForm, IMonitorSimulationManager monitorSimulationMgr)
        {
            IDialogManager dlgmanager = new WindLDR.DialogManager.dialogManager();
            dlgmanager.ShowSerialPortMonitorDialog(mainForm, monitorSimulationMgr);
        }//ShowSerialPortMonitorDialog

        /// <summary>
        /// fromDownload and the symbol table are passed through as given. The same pair goes to
        /// ShowOperandDataEditDialog, which also takes the index of the entry to edit.
        /// </summary>
        public void ShowOperandDataListDialog(CommonInterfaces.IProgramEditor ladder, bool fromDownload, ISymbolTable symbolTable)
        {
            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
            dialogManager.ShowOperandDataListDialog(ladder, fromDownload, symbolTable);
        }//ShowOperandDataListDialog

        public void ShowOperandDataEditDialog(int index, CommonInterfaces.IProgramEditor program, bool fromDownload, ISymbolTable symbolTable)
        {
            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
            dialogManager.ShowOperandDataEditDialog(index, program, fromDownload, symbolTable);
        }//ShowOperandDataEditDialog

        /// <summary>
        /// Converts the program into its code file, as the ribbon's Convert does.
        /// </summary>
        public void ConvertLadder()
        {
            MainController.Instance.ConvertProgramToCodeFile();
        }

        public void ShowMonitorInstructionDialog(object mainForm, IMonitorSimulationManager monitorSimulationManager, IRungElement rungElement, ISymbolTable symbolTable)
        {
            IDialogManager monitorDialogManager = new WindLDR.DialogManager.dialogManager();
            monitorDialogManager.ShowMonitorInstructionDialog(mainForm, monitorSimulationManager, rungElement, symbolTable);
        }//ShowMonitorInstructionDialog

        internal void ShowCommunicationErrorDialog(MainForm mainForm)
        {
            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
            dialogManager.ShowCommunicationErrorDialog(mainForm);
        }//ShowCommunicationErrorDialog

        public void ShowCommunicationSettingsDialog()
        {
            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
            dialogManager.ShowCommunicationSettingsDialog();
        }// ShowCommunicationSettingsDialog

        internal void ShowPLCStatusDialog(MainForm mainForm, EnumEditorMode editorMode, IMonitorSimulationManager monitorSimulationManager)
        {
            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
            dialogManager.ShowPLCStatusDialog(mainForm, editorMode, monitorSimulationManager);
        }//ShowPLCStatusDialog

        /// <summary>
        /// Removes one named entry from the current editor's monitor list, writes the whole
        /// remaining list for the program's file and marks the program modified. GetProgramEditor
        /// must yield an IProgramEditor, because the as-cast gives null otherwise and the next line
        /// would throw.
        /// </summary>
        internal void DeleteCustomMonitorData(string customfileName)
        {
            CommonInterfaces.IProgramEditor programEditor = MainController.GetProgramEditor() as CommonInterfaces.IProgramEditor;
            // The file name is read before the list changes, and the write below is keyed by it.
            string programFileName = programEditor.FileName;
            programEditor.CustomMonitorList.DeleteCustomMonitorData(customfileName);
            ISerializer ldrwSerializer = new LadderSerialiser();
            ldrwSerializer.WriteCustomMonitorData(programFileName, programEditor.CustomMonitorList);
            MainController.Instance.SetModifiedFlag(-1, true);
        }//DeleteCustomMonitorData

        /// <summary>
        /// Follows the same sequence as DeleteCustomMonitorData but clears the whole list, so the
        /// list that is written is empty.
        /// </summary>
        internal void DeleteAllCustomMonitorData()
        {
            CommonInterfaces.IProgramEditor programEditor = MainController.GetProgramEditor() as CommonInterfaces.IProgramEditor;
            string programFileName = programEditor.FileName;
            programEditor.CustomMonitorList.DeleteAllCustomMonitorData();
            ISerializer ldrwSerializer = new LadderSerialiser();
            ldrwSerializer.WriteCustomMonitorData(programFileName, programEditor.CustomMonitorList);
            MainController.Instance.SetModifiedFlag(-1, true);
        }//DeleteAllCustomMonitorData

        /// <summary>
        /// Shows the rename dialog first, with the names in use, then applies the returned name to
        /// the entry found under oldCustomName. With entries "A" and "B", renaming "B" to "C"
        /// updates that entry, saves the list and returns "C". If "B" is not found, nothing is
        /// changed or saved and an empty string is returned, although the dialog was still shown.
        /// </summary>
        internal string RenameCustomMonitorData(string oldCustomName)
        {
            string renamedCustomName = string.Empty;
            CommonInterfaces.IProgramEditor programEditor = MainController.GetProgramEditor() as CommonInterfaces.IProgramEditor;
            int id = programEditor.ID;
            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
            List<string> availableCustomNames = programEditor.GetAvailableCustomMonitorNames();
            renamedCustomName = dialogManager.RenameCustomMonitorFile(availableCustomNames, oldCustomName);
            int index = programEditor.CustomMonitorList.GetCustomMonitorDataIndex(oldCustomName);
            if (index >= 0)
            {
                WindLDR.CommonInterfaces.ICustomMonitorData customMonitorData = programEditor.CustomMonitorList.GetCustomMonitorData(index);
                customMonitorData.CustomName = renamedCustomName;
                // The changed item is stored back at the same index before the list is written, so
                // the saved data holds the new name.
                programEditor.CustomMonitorList.SetCustomMonitorData(index, customMonitorData);
                ISerializer ldrwSerializer = new LadderSerialiser();
                ldrwSerializer.WriteCustomMonitorData(programEditor.FileName, programEditor.CustomMonitorList);
                MainController.Instance.SetModifiedFlag(-1, true);
                return renamedCustomName;
            }
            return string.Empty;
        }


        /// <summary>
        /// Passes the typed key character to the coil selection dialog and returns its integer
        /// result unchanged.
        /// </summary>
        public int SelectCoilFromDialog(char keyChar)
        {
            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
            return dialogManager.SelectCoilFromDialog(keyChar);
        }
       
    }// End of CommandHandler Class
}
