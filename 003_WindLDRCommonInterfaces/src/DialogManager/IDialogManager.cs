/*
 * Declares the contract for the component that opens the application's dialogs, along with the
 * callback delegate types and message-box enums those dialogs share. Callers pass each Show method
 * the editor, symbol table, tag provider, connection or monitor manager it works on. Results come
 * back as return values or through ref parameters that the dialog may overwrite. Control also
 * flows the other way: the delegate and Func properties let a dialog call back into the host. The
 * host has to assign them before the dialogs that use them run, because invoking a delegate
 * property that is still null throws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.CommonInterfaces.DialogManager
{
    

    /// <summary>
    /// The monitor data arrives as object, so a handler has to cast it back to whatever type the
    /// custom monitor dialog passed in; this is the type of OnUpdateCustomMonitorDialog.
    /// </summary>
    public delegate void UpdateCustomMonitoringData(object customMonitorData);
    public delegate void delUpdateScreen();
    public delegate void delGetCrossreferenceOperand(string operand);
    public delegate void delUpdateQATDetails();

    /// <summary>
    /// Values are OK=0, OKCancel=1 and YesNo=2, the same as the first three of MsgBoxButtons, so a
    /// cast between the two enums keeps its meaning only up to YesNo; MsgBoxButtons.YesNoCancel (3)
    /// cast to this enum gives an unnamed value.
    /// </summary>
    public enum MessageDialogButtons {
        OK, OKCancel, YesNo
    }

    /// <summary>
    /// Shares its first five values (Stop=0 through Warning=4) with MsgBoxIcon;
    /// MsgBoxIcon.Exclamation (5) has no counterpart here.
    /// </summary>
    public enum MessageDialogIcon {
        Stop, Error, Information, Question, Warning
    }
	
	public enum MsgBoxButtons {
		OK,
		OKCancel,
		YesNo,
		YesNoCancel
	}

	public enum MsgBoxIcon {
		Stop,
		Error,
		Information,
		Question,
		Warning,
		Exclamation
	}

	/// <summary>
	/// None is 4, not 0, so a default or zero-initialised MsgBoxResult reads as OK; a caller that
	/// needs "no answer yet" must set None explicitly.
	/// </summary>
	public enum MsgBoxResult {
		OK,
		Cancel,
		Yes,
		No,
		None,
		YestoAll 
	}

	public interface IDialogManager {
        /// <summary>
        /// The first of three ShowInstructionDialog overloads, which differ in how the program is
        /// passed and in the extra data they carry. In all three, command and symbolRefSource are
        /// ref, so the dialog can replace the caller's command value and the list object itself;
        /// here the rung element configuration is ref as well.
        /// </summary>
        void ShowInstructionDialog(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager, ref global::CommonInterfaces.IRungElementConfiguration rungElementConfigurationData, int selectedTabIndex, global::CommonInterfaces.IProgramEditor ladder);

        string ShowPLCList(bool isPartProtected);

        void SymbolRef(List<OperandStruct> SymbolRef, int instructionId);

        bool ShowFormDownLoadProgram(IConnection connection, IProtocol protocol, WindLDR.Globals.Functions.GlobalFunctions.InformationWindow informationWindow, object ownerWindow, string a_sDownloadFileName, global::CommonInterfaces.IProgramEditor programEditor, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable, DownloadDialogType dialogType, bool isAutoDownload);

        void ShowFormDownLoadSystemProgram(object ownerWindow, global::CommonInterfaces.IProgramEditor programEditor, bool isStandAlone);

        /// <summary>
        /// The list is passed by ref, so the dialog may hand back a different list object than the
        /// one passed in, not only change its contents.
        /// </summary>
        bool ShowFormUploadProgram(ref List<WindLDR.CommonInterfaces.IOperandDataBackup> lstOperandDataBackup);

        /// <summary>
        /// settingTab is a params array, so a caller that lists no tab numbers passes an empty
        /// array; dataType is ref and can be changed by the dialog.
        /// </summary>
        void ShowInstructionDialog(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager, ref EnumDataTypes dataType, WindLDR.CommonInterfaces.RungManagement.IProgram currentProgram, WindLDR.CommonInterfaces.RungManagement.ILadder ladder, params int[] settingTab);

        int ShowScriptManagerDialog(int ShowInstructionDialog);

        /// <summary>
        /// Adds a ref string array of communication data, which the dialog can replace as a whole;
        /// settingTab behaves as in the overload above.
        /// </summary>
        void ShowInstructionDialog(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager, ref EnumDataTypes dataType, ref string[] communicationData, global::CommonInterfaces.IProgramEditor currentProgram, params int[] settingTab);

        void ShowTagEditor(int symbolTableId, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager);

        /// <summary>
        /// Returns a settings object instead of only taking one in, so the caller has to keep the
        /// returned value. remoteHostList is ref, and modbusInfo is an untyped Hashtable whose keys
        /// and values need casting.
        /// </summary>
        WindLDR.CommonInterfaces.RungManagement.IFunctionAreaSettings ShowFASDialog(WindLDR.CommonInterfaces.RungManagement.IFunctionAreaSettings functionAreaSettings, FASTab selectedTab, string pLCType,  System.Collections.Hashtable modbusInfo, ref WindLDR.CommonInterfaces.RungManagement.IRemoteHostList remoteHostList, bool isEmailEditorModified, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager);

        void ShowExDataRegisterSettingsDialog(global::CommonInterfaces.IProgramEditor ladder);

        delUpdateScreen UpdateScreen { get; set; }

        /// <summary>
        /// Read-only here, so only the implementation sets them; the longer ShowEditBookmarkDialog
        /// overload hands back an index and a comment through ref parameters instead.
        /// </summary>
        int BookMarkIndex { get; }
        string BookMarkComment { get; }

        /// <summary>
        /// Shares its parameter list with ShowFBDPreferences and the options dialog further down: a
        /// bool, the ladder and a TALVINIAApplications value.
        /// </summary>
        void ShowLadderPreferences(bool selectCustomizeTab, WindLDR.CommonInterfaces.RungManagement.ILadder ladder, TALVINIAApplications invoker);

        /// <summary>
        /// Owner windows are typed object across this interface, so an implementation has to cast
        /// them, for example to IWin32Window, before it can use them as a dialog owner.
        /// </summary>
        void ShowMonitorInstructionDialog(object ownerWindow, WindLDR.CommonInterfaces.MonitorSimulationManager.IMonitorSimulationManager monitorSimulationMgr, WindLDR.CommonInterfaces.RungManagement.IRungElement rungElement, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable);

        void ShowCommunicationErrorDialog(object ownerWindow);

        void ShowCommunicationSettingsDialog();

        void ShowLadderFont(WindLDR.CommonInterfaces.RungManagement.ILadder ladder);
        void ShowRemoteIOSlaveConfiguration(string filename);

		/// <summary>
		/// text is ref: the dialog receives the current string and can overwrite the caller's
		/// variable, while the Windows Forms DialogResult reports how the dialog closed.
		/// </summary>
		DialogResult ShowTextObjectDialog(Point location, ref string text, object mainForm);

        void ShowPLCStatusDialog(object mainForm, EnumEditorMode enumEditorMode, WindLDR.CommonInterfaces.MonitorSimulationManager.IMonitorSimulationManager monitorSimulationManager);

        void ShowCommunicationMonitor(object ownerWindow, WindLDR.CommonInterfaces.MonitorSimulationManager.IMonitorSimulationManager monitorSimulationManager, WindLDR.CommonInterfaces.IProtocol protocol, global::CommonInterfaces.IProgramEditor program, bool editedProgramLoaded);

        void ShowPulseMonitor(object ownerWindow, WindLDR.CommonInterfaces.MonitorSimulationManager.IMonitorSimulationManager monitorSimulationManager, WindLDR.CommonInterfaces.IProtocol protocol);

        void ShowUserProgramExecutionErrorHistoryDialog(object ownerWindow, WindLDR.CommonInterfaces.MonitorSimulationManager.IMonitorSimulationManager monitorSimulationManager);

        void ShowOnlineCustomMonitorDialog(object mainForm, WindLDR.CommonInterfaces.MonitorSimulationManager.IMonitorSimulationManager monitorSimulationManager, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable, string customFileName, object customMonitorData, List<string> availableFileName);

        void ShowBatchMonitor(object ownerWindow, WindLDR.CommonInterfaces.MonitorSimulationManager.IMonitorSimulationManager monitorSimulationManager);

        /// <summary>
        /// The PID instructions are keyed by string arrays, and arrays compare by reference in a
        /// Dictionary, so a lookup only finds an entry through the very same array instance, not
        /// through one with equal contents.
        /// </summary>
        void ShowPIDMonitor(object ownerWindow, WindLDR.CommonInterfaces.MonitorSimulationManager.IMonitorSimulationManager monitorSimulationManager, Dictionary<string[], WindLDR.CommonInterfaces.RungManagement.IRungElement> pidInstructions, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager, global::CommonInterfaces.IProgramEditor ladder);

        /// <summary>
        /// The cross-reference callback is given both as this argument and through the
        /// DelegateShowCrossReferenceThruForceIO property; which one a dialog invokes is left to
        /// the implementation.
        /// </summary>
        void ShowForceIODialog(object ownerWindow, WindLDR.CommonInterfaces.MonitorSimulationManager.IMonitorSimulationManager monitorSimulationManager, DelShowCrossReferenceThruForceIO delShowCrossReferenceThruForceIO);

        string ShowProjectRecoveryDialog(object ownerWindow, System.Collections.ArrayList fileList);

        void ShowSimulationSettingsDialog(int noOfComPorts, WindLDR.CommonInterfaces.MonitorSimulationManager.IMonitorSimulationManager monitorSimulationManager);

        void ShowOperandDataListDialog(global::CommonInterfaces.IProgramEditor ladder, bool fromDownload, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable);

        void ShowOperandDataEditDialog(int index, global::CommonInterfaces.IProgramEditor ladder, bool fromDownload, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable);

        void ShowSerialPortMonitorDialog(object ownerWindow, WindLDR.CommonInterfaces.MonitorSimulationManager.IMonitorSimulationManager monitorSimulationMgr);

        UpdateCustomMonitoringData OnUpdateCustomMonitorDialog { get; set; }

        delGetCrossreferenceOperand DelGetCrossreferenceOperand { get; set; }

        /// <summary>
        /// These delegate properties are filled in by the host and read by dialogs; a dialog can
        /// call one only after it has been assigned.
        /// </summary>
        DelSelectCoil DelSelectCoil { get; set; }

        DelShowTabPage DelShowTabPage { get; set; }
        DelSetModifiedFlag DelSetModifiedFlag { get; set; }
        DelGetNextProgram DelGetNextProgram { get; set; }

        DelSearchData DelegateSearchData { get; set; }
        DelSetSearchData DelegateSetSearchData { get; set; }
        DelShowCrossReferenceThruForceIO DelegateShowCrossReferenceThruForceIO { get; set; }
        DelShowScriptManagerDialog DelegateShowScriptManagerDialog { get; set; }
        DelInsertAutoTerminal DelegateAutoFBInsertion { get; set; }

        int SelectCoilFromDialog(char keyChar);
        string RenameCustomMonitorFile(List<string> availableCustomNames, String customName);

        void ShowCrossReferenceDialog(object OwnerWindow,
                                             WindLDR.CommonInterfaces.RungManagement.ILadder iLadder,
                                             WindLDR.CommonInterfaces.TagManager.ISymbolTable iSymbolTable,
                                             string operand);

        /// <summary>
        /// Overloaded with the later UpdateCrossReferenceDialog: this one takes an IProgram and an
        /// operand string, the other takes an ILadder, a Point and an OperandStruct, and the
        /// compiler picks between them by these argument types.
        /// </summary>
        void UpdateCrossReferenceDialog(object OwnerWindow,
                                             WindLDR.CommonInterfaces.RungManagement.IProgram iLadder,
                                             WindLDR.CommonInterfaces.TagManager.ISymbolTable iSymbolTable,
                                             string operand);

        void ShowCommentDownloadDialog(WindLDR.CommonInterfaces.RungManagement.ILadder ladder, WindLDR.CommonInterfaces.TagManager.ISymbolTable iSymbolTable);
        
        bool ShowEditBookmarkDialog(object mainForm, WindLDR.CommonInterfaces.RungManagement.IProgram program);

        /// <summary>
        /// Unlike the two-argument overload, this one returns the bookmark index and comment
        /// through ref parameters, with isSet and isEdit passed in.
        /// </summary>
        bool ShowEditBookmarkDialog(object mainForm, WindLDR.CommonInterfaces.RungManagement.IProgram program, ref int bookmarkIndex, ref string comment, bool isSet, bool isEdit);

        void SetSelectedRungElementOperands(WindLDR.CommonInterfaces.RungManagement.IProgram ladder);

        void ShowPartProtectDialog(WindLDR.CommonInterfaces.RungManagement.ILadder ladder);

        /// <summary>
        /// symbolTable defaults to null, so callers may leave it out and the implementation has to
        /// handle a missing table.
        /// </summary>
        void ShowFindStringDialog(System.Object ownerWindow, WindLDR.Globals.Enums.Search parameterSetting, string[] searchData, string selectedProgram, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable = null);

        /// <summary>
        /// Returns an int and also writes two results back through ref, so jumpLadderLine and
        /// activeTabName can replace the caller's values.
        /// </summary>
        int ShowRungLineJumpDialog(object ownerWindow, Dictionary<string, ITabInformation> tabInfoList, ref bool jumpLadderLine, ref string activeTabName);

        /// <summary>
        /// Both properties share the DelSearchInstructionName type, so swapping the two handlers by
        /// mistake still compiles.
        /// </summary>
        DelSearchInstructionName DelegateSerachInstructionData { get; set; }
        DelSearchInstructionName DelegateCloseSerachInstructionDialog { get; set; }
        bool SendInstructionSearchParameter(string selectedProgram, WindLDR.Globals.Enums.Search parameterSetting, string searchInstructionName, string allocationNumber, bool matchWholeInstrcutionName);

        void ShowFindInstructionDialog(System.Object OwnerWindow, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager, WindLDR.Globals.Enums.Search parameterSetting, string searchInstructionName, string tagName, bool matchWholeInstruction, int symbolTableId, string selectedProgram);

        bool ShowReplaceDialog(object ownerWindow, WindLDR.CommonInterfaces.RungManagement.IProgram currentLadder, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager, bool showReplaceTab, int symbolTableID,
         WindLDR.CommonInterfaces.RungManagement.IStack currentUndoStack);
        
        bool ShowConfigureASInterfaceMasterDialog(WindLDR.CommonInterfaces.MonitorSimulationManager.IMonitorSimulationManager monitorSimulationManager);

        bool ShowMonitorASInterfaceSlavesDialog(object ownerWindow, WindLDR.CommonInterfaces.MonitorSimulationManager.IMonitorSimulationManager monitorSimulationManager);

        void ShowVerifyProgramDialog(object ownerWindow, global::CommonInterfaces.IProgramEditor userProgramEditor);

        DelLadderToMnemonics DelConvertLadderToMnemonics { get; set; }
        DelCompareCustomHTML CompareCustomHTMLDel { get; set; }
        DelExtractMPFS2BinFile ExtractMPFS2BinFileDel { get; set; }

        void ShowDialUpDialog(object owner);
        
        /// <summary>
        /// isOptionChecked is ref, so an option flag comes back to the caller alongside the
        /// DialogResult.
        /// </summary>
        DialogResult ShowOnlineEditCautionDialog(object ownerWindow, int cautionCode, ref bool isOptionChecked);
        OnlineEditConfirmationReply ShowOnlineEditConfirmationDialog(object ownerWindow, OnlineEditModificationType dialogType);
        /// <summary>
        /// Two overloads: this one works against a live connection, protocol and PLC, and the next
        /// one works from a password and a number without any connection argument.
        /// </summary>
        bool ShowProtectErrorDialog(object ownerWindow, IConnection connection, IProtocol protocol, WindLDR.CommonInterfaces.RungManagement.IPlc plc, ProtectionRemovalMode mode);
        bool ShowProtectErrorDialog(object ownerWindow, ProtectionRemovalMode mode, string password, int number);

        void ShowWindLDROptionsDialog(bool selectCustomizeTab, WindLDR.CommonInterfaces.RungManagement.ILadder ladder, TALVINIAApplications invoker);
        /// <summary>
        /// Returns nothing; both results come back through ref, so okStatus and incrementValue
        /// overwrite the caller's variables.
        /// </summary>
        void ShowIncrementalPasteDialog(ref bool okStatus, ref int incrementValue);

        delUpdateQATDetails UpdateQATDetails { get; set; }

        RunTimeDownloadResult ShowProgramPartWriteDialog(object ownerWindow, IConnection connection, IProtocol protocol, WindLDR.CommonInterfaces.RungManagement.ILadder ladder, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable, string codeFile, WindLDR.Globals.Structures.PartWriteInformation downloadInfo, WindLDR.Globals.Functions.GlobalFunctions.InformationWindow refreshInformation);

        bool ShowCancelTestDialog(object ownerWindow, IProtocol protocol);

        DialogResult ShowOperandInputDialog(WindLDR.CommonInterfaces.RungManagement.ILadder ladder,
            WindLDR.CommonInterfaces.RungManagement.IRungElement rungElement,
            WindLDR.Globals.Structures.OperandStruct operand,
            Point dialogLocation,
            WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager,
            int symbolTableID,
            char key,
            WindLDR.CommonInterfaces.RungManagement.IStack currentUndoStack);

        void UpdateCrossReferenceDialog(object ownerWindow,
            WindLDR.CommonInterfaces.RungManagement.ILadder ladder,
            WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable,
            Point currentPosition,
            WindLDR.Globals.Structures.OperandStruct selectedOperand);

        bool ShowPrintSettingsDialog(WindLDR.CommonInterfaces.RungManagement.ILadder ladder);

        bool ShowPrintSettingsDialogInFBD(global::CommonInterfaces.IProgramEditor circuitDiagram);

        bool ShowTagNamePrintSettingsDialog(global::CommonInterfaces.IProgramEditor program);

        bool ShowRungCommentDialog(WindLDR.CommonInterfaces.RungManagement.IProgram program, object ownerForm, int rungIndex);

        void ShowMemoryCartridgeUploadDialog(global::CommonInterfaces.IProgramEditor programEditor, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable);

        ZoomSetting ShowZoomDialog(global::CommonInterfaces.IProgramEditor editorProgram, object ownerForm, Rectangle editorTabPageRectangle, bool isProjectExpansionWindow = false);

        DelCircuitToCodeFile DelConvertCircuitToCodeFile { get; set; }

        DelSpecifiedCircuitToCodeFile DelConvertSpecifiedCircuitToCodeFile { get; set; }

        DelConvertScriptsToMnemonics DelConvertScriptsToMnemonics { get;  set; }

        /// <summary>
        /// subroutineNo, name, isProtected and password are all ref, so the dialog can rewrite each
        /// of them, while the bool return is its only other result.
        /// </summary>
        bool ShowEditSubroutineInfoDialog(System.Windows.Forms.Form mainForm, WindLDR.CommonInterfaces.RungManagement.ILadder ladder, ref int subroutineNo, ref string name, bool isDialogForRename, ref bool isProtected, ref string password);

        List<string> ShowImportSubroutineDialog(List<string> listOfSubroutine, WindLDR.CommonInterfaces.RungManagement.ILadder ladder);

        bool ShowCreateFolderInCustomHTMLDailog(System.Windows.Forms.Form mainForm, string dirPath, ref string name, bool isDialogForRename);
        void ShowFBDPreferences(bool selectCustomizeTab, WindLDR.CommonInterfaces.RungManagement.ILadder ladder, WindLDR.Globals.Enums.TALVINIAApplications invoker);

        void ShowPropertySettingsDialog(global::CommonInterfaces.IProgramEditor program);

        bool ShowPLCProgramConfiguration(global::CommonInterfaces.IProgramEditor program, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable);

        /// <summary>
        /// The verification step is passed as a Func&lt;bool&gt;, so the dialog can run a check
        /// supplied by the caller and act on its bool result.
        /// </summary>
        void ShowSDMemoryCardConfigurationDialog(global::CommonInterfaces.IProgramEditor program, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManager, Func<bool> verificationFunction);

        /// <summary>
        /// The factory reset connects and disconnects through the main controller's own methods.
        /// </summary>
        Func<bool> MainControllerMakeConnectionWithPLC { get; set; }
        Func<bool> MainControllerCloseConnectionWithPLC { get; set; }

        /// <summary>
        /// Takes no arguments, so it depends on the two Func properties above being assigned;
        /// invoking one that is still null throws NullReferenceException.
        /// </summary>
        void ShowPLCFactoryResetDialog();
    }
}
