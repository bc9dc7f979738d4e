/*
 * Shows the editor's dialogs and hands the user's choices back through return values and ref
 * parameters. Modal dialogs are mostly created in using blocks and shown with ShowDialog. Modeless
 * ones go through ShowModeless, which records each form with its kind in a static dictionary until
 * it closes, so the static helpers can hide, refresh or close them as a group. Instruction and
 * operand edits share EditOperands, which edits clones of the operand list and lets IsValidOperand
 * refuse a line before OK can close the dialog. The delegate properties, set by the owner, are how
 * these dialogs call back into the main controller. The transfer methods open their own PLC
 * connection through ConnectToPLC when the caller passes none.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The ladder program's dialog manager: each call creates the dialog its caller asks for, shows
    /// it and hands back what was chosen. Modeless dialogs (monitors, cross reference, find) stay
    /// listed until they close, so the main form can hide, refresh or close them together. The
    /// delegate properties are how a dialog calls back into the main controller.
    /// </summary>
    public class dialogManager : IDialogManager
    {
        /// <summary>
        /// The modeless dialogs open now, with the kind each is.
        /// </summary>
        private static readonly Dictionary<Form, ModelessDialogs> modelessDialogs = new Dictionary<Form, ModelessDialogs>();

        /// <summary>
        /// The operands last handed in through SymbolRef, by instruction.
        /// </summary>
        private static readonly Dictionary<int, List<OperandStruct>> symbolReferences = new Dictionary<int, List<OperandStruct>>();

        /// <summary>
        /// Set once by the constructor; the parameterless constructor supplies the folder of the
        /// running executable.
        /// </summary>
        private readonly string applicationPath;
        /// <summary>
        /// The bookmark number and comment from the last set or edit that succeeded; only
        /// ShowEditBookmarkDialog writes them, and it does so after the program accepted the
        /// change.
        /// </summary>
        private int bookMarkIndex;
        private string bookMarkComment = string.Empty;

        /// <summary>
        /// Chains to the other constructor with the directory part of Application.ExecutablePath.
        /// </summary>
        public dialogManager()
            : this(Path.GetDirectoryName(Application.ExecutablePath))
        {
        }

        public dialogManager(string applicationPath)
        {
            this.applicationPath = applicationPath;
        }

        #region Delegates

        /// <summary>
        /// Raised after the options, font and zoom dialogs close with OK, so the editor redraws
        /// with the new preferences; each call is skipped while it is unset.
        /// </summary>
        public delUpdateScreen UpdateScreen { get; set; }
        public UpdateCustomMonitoringData OnUpdateCustomMonitorDialog { get; set; }
        /// <summary>
        /// Called with the selected operand's allocation number just before the open cross
        /// reference dialog is refreshed.
        /// </summary>
        public delGetCrossreferenceOperand DelGetCrossreferenceOperand { get; set; }
        /// <summary>
        /// Called with a program id, rung index and position to move the editor's cursor; the rung
        /// comment dialog and Replace use it, and each call is skipped when it is unset.
        /// </summary>
        public DelSelectCoil DelSelectCoil { get; set; }
        public DelShowTabPage DelShowTabPage { get; set; }
        /// <summary>
        /// Called with the symbol table id and true once Replace has changed at least one operand.
        /// </summary>
        public DelSetModifiedFlag DelSetModifiedFlag { get; set; }
        public DelGetNextProgram DelGetNextProgram { get; set; }
        public DelSearchData DelegateSearchData { get; set; }
        public DelSetSearchData DelegateSetSearchData { get; set; }
        /// <summary>
        /// ShowForceIODialog overwrites this with the delegate it is handed, before opening the
        /// force dialog.
        /// </summary>
        public DelShowCrossReferenceThruForceIO DelegateShowCrossReferenceThruForceIO { get; set; }
        /// <summary>
        /// ShowScriptManagerDialog forwards its argument to this with true; while unset, that
        /// argument comes back unchanged.
        /// </summary>
        public DelShowScriptManagerDialog DelegateShowScriptManagerDialog { get; set; }
        public DelInsertAutoTerminal DelegateAutoFBInsertion { get; set; }
        /// <summary>
        /// SendInstructionSearchParameter reports false while this is unset.
        /// </summary>
        public DelSearchInstructionName DelegateSerachInstructionData { get; set; }
        public DelSearchInstructionName DelegateCloseSerachInstructionDialog { get; set; }
        public DelLadderToMnemonics DelConvertLadderToMnemonics { get; set; }
        public DelCompareCustomHTML CompareCustomHTMLDel { get; set; }
        public DelExtractMPFS2BinFile ExtractMPFS2BinFileDel { get; set; }
        /// <summary>
        /// Raised after the options dialog closes with OK, just before UpdateScreen.
        /// </summary>
        public delUpdateQATDetails UpdateQATDetails { get; set; }
        public DelCircuitToCodeFile DelConvertCircuitToCodeFile { get; set; }
        public DelSpecifiedCircuitToCodeFile DelConvertSpecifiedCircuitToCodeFile { get; set; }
        public DelConvertScriptsToMnemonics DelConvertScriptsToMnemonics { get; set; }

        /// <summary>
        /// The main controller's connect and disconnect, used by the factory reset dialog.
        /// </summary>
        public Func<bool> MainControllerMakeConnectionWithPLC { get; set; }
        /// <summary>
        /// The factory reset step calls this only after MainControllerMakeConnectionWithPLC has
        /// returned true.
        /// </summary>
        public Func<bool> MainControllerCloseConnectionWithPLC { get; set; }

        /// <summary>
        /// Called when the function area settings dialog changes a Bluetooth setting.
        /// </summary>
        public Action NotificationUpdatingBluetoothSettings { get; set; }

        /// <summary>
        /// Zero until a bookmark is first set or edited here, since the field starts at the int
        /// default.
        /// </summary>
        public int BookMarkIndex
        {
            get { return bookMarkIndex; }
        }

        /// <summary>
        /// Empty until a bookmark is first set or edited here.
        /// </summary>
        public string BookMarkComment
        {
            get { return bookMarkComment; }
        }

        #endregion

        #region Modeless dialogs

        /// <summary>
        /// Brings the main form's file name configuration dialogs (modeless, owned by it) to the
        /// front again.
        /// </summary>
        public static void ActivateFileNameConfigurationDialogs(Form mainForm)
        {
            // OwnedForms lists every form whose Owner is the main form, so each visible owned form
            // is brought forward, whatever kind it is.
            foreach (Form form in mainForm.OwnedForms)
            {
                // Hidden owned forms are skipped and stay hidden.
                if (form.Visible)
                    form.Activate();
            }
        }

        /// <summary>
        /// Hides or shows again every modeless dialog open.
        /// </summary>
        public static void ShowHideAllModelessDialogs(object activeDocument, bool show)
        {
            // The keys are copied to a list first, so the loop does not walk the live dictionary
            // while the forms change state.
            foreach (Form form in modelessDialogs.Keys.ToList())
                form.Visible = show;
        }

        /// <summary>
        /// Closes the modeless dialogs of the kinds given; All (or no kind) closes them all.
        /// </summary>
        public static void CloseModelessDialogs(Form mainForm, params ModelessDialogs[] dialogs)
        {
            // The copy matters here: Close raises FormClosed, whose handler from ShowModeless
            // removes the entry, and removing from a dictionary during its own enumeration would
            // throw. Example: passing FindString closes only the find string dialog; passing
            // nothing or All closes every one.
            foreach (KeyValuePair<Form, ModelessDialogs> open in modelessDialogs.ToList())
            {
                if (dialogs.Length == 0 || dialogs.Contains(ModelessDialogs.All) || dialogs.Contains(open.Value))
                    open.Key.Close();
            }
        }

        /// <summary>
        /// Shows the monitored values again in every monitor dialog open.
        /// </summary>
        public static void UpdateModelessDialogs(Form mainForm, IMonitorSimulationManager monitorSimulationManager)
        {
            // Only forms that are a SettingsEditDialog refresh, which covers the monitors opened
            // through ShowMonitor; every other modeless form is left as it is.
            foreach (Form form in modelessDialogs.Keys.ToList())
            {
                SettingsEditDialog monitor = form as SettingsEditDialog;
                if (monitor != null)
                    monitor.RefreshSettings();
            }
        }

        /// <summary>
        /// Keeps at most one open dialog per kind value. Every monitor registered as
        /// ModelessDialogs.All shares that one value, so opening Pulse Monitor while PID Monitor is
        /// open closes PID Monitor first.
        /// </summary>
        private static void ShowModeless(Form dialog, ModelessDialogs kind, object ownerWindow)
        {
            foreach (KeyValuePair<Form, ModelessDialogs> open in modelessDialogs.ToList())
            {
                // Closing here runs the FormClosed handler, which drops the old form from the
                // dictionary; that is why the loop runs over a copy.
                if (open.Value == kind)
                    open.Key.Close();
            }
            // Indexer assignment, so registering the same form again replaces its kind instead of
            // throwing.
            modelessDialogs[dialog] = kind;
            // Keeps the dictionary limited to open forms; every other walk over the dictionary
            // copies it first because of this removal.
            dialog.FormClosed += (s, e) => modelessDialogs.Remove(dialog);
            // A dialog shown modeless is not closed by a button's DialogResult, as a modal one is.
            foreach (Button button in dialog.Controls.OfType<Button>().Where(b => b.DialogResult != DialogResult.None))
                button.Click += (s, e) => dialog.Close();
            // Show returns at once, unlike ShowDialog. The Close hookup above reaches only buttons
            // placed directly in the form's Controls, not buttons nested inside panels or other
            // containers. An owner that is not an IWin32Window is passed as null.
            dialog.Show(ownerWindow as IWin32Window);
        }

        private static void ShowMonitor(string title, object monitored, ModelessDialogs kind, object ownerWindow)
        {
            // A monitor is the generic settings editor over the monitored object, which is what
            // lets UpdateModelessDialogs refresh it through RefreshSettings.
            ShowModeless(new SettingsEditDialog(title, monitored), kind, ownerWindow);
        }

        #endregion

        #region Instruction dialogs

        /// <summary>
        /// Operands first, then, when configuration data is given, the settings editor. Cancelling
        /// the settings nulls symbolRefSource even though the operands were accepted, so the caller
        /// treats the whole edit as cancelled.
        /// </summary>
        public void ShowInstructionDialog(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref IRungElementConfiguration rungElementConfigurationData, int selectedTabIndex, IProgramEditor ladder)
        {
            if (!EditOperands(command, EnumDataTypes.NoDataType, ref symbolRefSource))
                return;
            // GetInstructionName gives the settings dialog's title, e.g. the cursor constant's
            // name for this command.
            if (rungElementConfigurationData != null && !ShowSettings(GetInstructionName(command), rungElementConfigurationData))
                symbolRefSource = null;
        }

        public void ShowInstructionDialog(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref EnumDataTypes dataType, IProgram currentProgram, ILadder ladder, params int[] settingTab)
        {
            // The data type goes to the validator, so operands are checked against it.
            // Cancellation reaches the caller only through symbolRefSource becoming null.
            EditOperands(command, dataType, ref symbolRefSource);
        }

        public void ShowInstructionDialog(ref int command, int symbolTableId, ref List<OperandStruct> symbolRefSource, ITagProvider tagManager, ref EnumDataTypes dataType, ref string[] communicationData, IProgramEditor currentProgram, params int[] settingTab)
        {
            // The data dialog opens only after the operands were accepted and only when there is
            // data to edit; an empty or null array is returned unchanged.
            if (!EditOperands(command, dataType, ref symbolRefSource) || communicationData == null || communicationData.Length == 0)
                return;
            using (TextInputDialog dialog = new TextInputDialog(GetInstructionName(command), "Data (one a line):", string.Join(Environment.NewLine, communicationData), true))
            {
                // Splitting with StringSplitOptions.None keeps blank lines as empty entries, so
                // the array can grow or shrink to match the number of lines typed.
                if (dialog.ShowDialog() == DialogResult.OK)
                    communicationData = dialog.Value.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                else
                    symbolRefSource = null;
            }
        }

        /// <summary>
        /// The operands of the instruction, one a line; on Cancel the list comes back null, which
        /// the callers read as cancelled. OK with an operand the validator refuses keeps the dialog
        /// open. An instruction whose element keeps its mnemonic in place 0 (MOV, the arithmetic,
        /// compare and logic instructions ...), or a place 0 that takes no device (the FC5A, FT1A
        /// and FC6A compares' instruction cell), reads its operands from the places after it, as
        /// many as the element holds: the lines go there, the repeat count (REP) only when a
        /// repeat is set.
        /// </summary>
        private bool EditOperands(int command, EnumDataTypes dataType, ref List<OperandStruct> symbolRefSource)
        {
            // A null list falls back to the list SymbolRef last registered for this command, and
            // failing that to an empty list.
            List<OperandStruct> operands = symbolRefSource;
            if (operands == null && !symbolReferences.TryGetValue(command, out operands))
                operands = new List<OperandStruct>();
            // The lines go into copies: an element edited keeps its operands until the editor replaces it and puts
            // the replaced one on its undo stack.
            operands = operands.Select(o => o.Clone()).ToList();
            // A throwaway element of the instruction's coil type, placed at Point.Empty, used only
            // to read the instruction's operand layout and prompts; it is null when the coil type
            // gives no element.
            IRungElement element = WindLDR.DataClasses.Rung.NewRungElementFromCoilType(GlobalFunctions.GetCoilTypeFromCursorID(command), Point.Empty, null);
            // Because && binds tighter than ||, the test reads mnemonic-at-0 OR (nothing occupied
            // at 0 AND no tag index for place 0), all behind the null check. Example: MOV keeps
            // its mnemonic at 0, so first is 1; a null element gives 0.
            int first = element != null && (element.GetOperandFieldType(0) == EnumOperandFieldType.OPERAND_TYPE_MNEMONIC
                || element.GetNumberOfOcupiedOperands(0, null) == 0 && GlobalFunctions.GetTagIndexFromOperandIndex(command, 0, 0) == -1) ? 1 : 0;
            // Fills the places the caller's list lacks from the element's own list. Example: two
            // operands passed and an element holding five appends the element's operands at
            // indexes 2 to 4.
            if (first == 1)
                operands.AddRange(element.GetOperandList().Skip(operands.Count));
            // A single operand with RepeatFlag set is enough to show the REP place.
            bool repeats = operands.Any(o => o.RepeatFlag);
            // The indexes that become lines. Example: first 1, four operands, place 2 prompting
            // REP and no repeat set gives places [1, 3]. When first is 0 the test stops at first
            // == 0, so GetOperandPrompt is never called on a null element.
            List<int> places = Enumerable.Range(first, operands.Count - first)
                .Where(i => first == 0 || repeats || element.GetOperandPrompt(i) != Constant.REP).ToList();
            // Line n of the dialog shows the allocation number of operands[places[n]].
            string text = string.Join(Environment.NewLine, places.Select(i => operands[i].AllocationNumber));
            using (TextInputDialog dialog = new TextInputDialog(GetInstructionName(command), "Operands (one a line):", text, true))
            {
                // Runs only when the dialog closes with OK. Lines past places.Count are ignored
                // and each line is trimmed before the check. Select is lazy and All stops at the
                // first false, so at most one refused operand shows its message per try.
                dialog.FormClosing += (s, e) => e.Cancel = dialog.DialogResult == DialogResult.OK
                    && !dialog.Value.Split(new[] { Environment.NewLine }, StringSplitOptions.None).Take(places.Count)
                        .Select((line, i) => IsValidOperand(command, dataType, places[i], operands.Count, line.Trim())).All(valid => valid);
                // Any result other than OK nulls the caller's list, which the callers read as
                // cancelled.
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    symbolRefSource = null;
                    return false;
                }
                string[] lines = dialog.Value.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                // With fewer lines than places, the remaining operands keep their values; extra
                // lines are ignored. The lines go to SetOperand untrimmed.
                for (int i = 0; i < lines.Length && i < places.Count; i++)
                    SetOperand(operands[places[i]], lines[i]);
                // The caller now receives the clone list, including any operands appended from the
                // element.
                symbolRefSource = operands;
                return true;
            }
        }

        /// <summary>
        /// An operand typed, stored as the property sheet and the file reader store it: a device
        /// address in its standard form (I0 as I0000) and typed as an allocation number, put in the
        /// program's tag list as they put it (so the tag editor lists it), a tag name or constant
        /// as typed.
        /// </summary>
        private static void SetOperand(OperandStruct operand, string typed)
        {
            // The typed text is normalised first, so the allocation test and the tag list both see
            // the standard form.
            operand.AllocationNumber = HelperFunctions.ProcessTagName(null, typed);
            // Text that is not a valid allocation number keeps the operand's previous field type.
            if (GlobalFunctions.IsValidAllocationNumber(operand.AllocationNumber))
            {
                operand.EnumOperandFieldType = EnumOperandFieldType.AllocationNumberType;
                // The address goes into the symbol table returned by GetSymbolTable(-1), through
                // CheckAndAdd.
                WindLDR.DataClasses.Ladder.TagManager.GetSymbolTable(-1).CheckAndAdd(operand.AllocationNumber);
            }
        }

        /// <summary>
        /// An operand typed for the instruction, checked as its property sheet checks it: the tag
        /// validator (HelperFunctions.ValidateOperands) takes it as the operand its place in the
        /// instruction stands for and shows its message when it refuses it. A place that stands for
        /// no operand of the instruction's table is not checked.
        /// </summary>
        private static bool IsValidOperand(int command, EnumDataTypes dataType, int operandIndex, int operandCount, string allocationNumber)
        {
            // Maps the place in the element to the operand number in the instruction's table,
            // given how many operands the element holds.
            int operandNumber = GlobalFunctions.GetTagIndexFromOperandIndex(command, operandIndex, operandCount);
            // -1 means the place has no table operand, so it passes without validation. Otherwise
            // the validator gets a TagOperand built from that number and the trimmed text, and its
            // result decides.
            return operandNumber == -1 || HelperFunctions.ValidateOperands(GetInstructionName(command), command.ToString(), dataType, new TagOperand(operandNumber, allocationNumber, false, -1));
        }

        /// <summary>
        /// The instruction's name: the cursor constant that holds its id.
        /// </summary>
        private static string GetInstructionName(int command)
        {
            // Searches the public static literal int fields of CursorTypes for the first whose
            // constant value equals the command.
            FieldInfo field = typeof(CursorTypes).GetFields(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(f => f.IsLiteral && f.FieldType == typeof(int) && (int)f.GetRawConstantValue() == command);
            // With no matching constant the number itself is the name; for example, command 1234
            // with no constant gives "1234".
            return field != null ? field.Name : command.ToString();
        }

        public void SymbolRef(List<OperandStruct> SymbolRef, int instructionId)
        {
            // Replaces any earlier list for the id. The dictionary is static, so every
            // dialogManager instance sees it. EditOperands clones before editing, so the stored
            // list itself is not changed there.
            symbolReferences[instructionId] = SymbolRef;
        }

        /// <summary>
        /// The instruction picker: the current PLC's instructions (its instruction list) whose
        /// names start with the key typed, under those names; gives back the cursor id of the one
        /// chosen, 0 when none was.
        /// </summary>
        public int SelectCoilFromDialog(char keyChar)
        {
            // The key is turned into a string and trimmed first. A space or other white-space key
            // trims to empty, and every name starts with the empty string, so it lists every
            // instruction of the PLC.
            List<InstructionListInstruction> instructions = ConfigurationManager.Instance.GetInstructionsList(GlobalFunctions.CurrentPLC).Instruction
                .Where(i => i.InstructionName.StartsWith(keyChar.ToString().Trim(), StringComparison.OrdinalIgnoreCase))
                .ToList();
            using (ItemListDialog dialog = new ItemListDialog("Instruction", instructions.Select(i => i.InstructionName), false))
            {
                // Preselects the first match, so OK with no click picks it.
                if (instructions.Count > 0)
                    dialog.SelectedIndex = 0;
                // Cancel, or OK with nothing selected, gives 0.
                if (dialog.ShowDialog() != DialogResult.OK || dialog.SelectedIndex < 0)
                    return 0;
                // The index is valid here because the dialog lists exactly the filtered
                // instructions, in order.
                return instructions[dialog.SelectedIndex].CursorId;
            }
        }

        public DialogResult ShowOperandInputDialog(ILadder ladder, IRungElement rungElement, OperandStruct operand, Point dialogLocation, ITagProvider tagManager, int symbolTableID, char key, IStack currentUndoStack)
        {
            // A control key such as Enter opens the box on the operand's current text; a printable
            // key starts it with that character, e.g. typing M opens it reading "M".
            string start = char.IsControl(key) ? operand.AllocationNumber : key.ToString();
            using (TextInputDialog dialog = new TextInputDialog("Operand", "Operand:", start, false))
            {
                // Manual start position is needed for the Location set next to take effect.
                dialog.StartPosition = FormStartPosition.Manual;
                dialog.Location = dialogLocation;
                // The command is recovered from the element's coil type, so the validator applies
                // this instruction's rules.
                int command = GlobalFunctions.GetCursorIDFromCoilType(rungElement.GetCoilType());
                // Same close check as EditOperands: OK is refused while the trimmed text fails
                // IsValidOperand for the operand's own index.
                dialog.FormClosing += (s, e) => e.Cancel = dialog.DialogResult == DialogResult.OK
                    && !IsValidOperand(command, rungElement.DataType, operand.Index, rungElement.GetOperandList().Count, dialog.Value.Trim());
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The rung as it stood goes on the undo stack first, as the editor's own edits put theirs.
                    IProgram program = ladder.GetCurrentProgram(symbolTableID);
                    // Only OK reaches here, so a cancelled edit leaves both the operand and the
                    // undo stack untouched.
                    IRung rung = program.GetRung(program.CurrentRungIndex);
                    // The deep copy is taken before SetOperand, so it still holds the old operand;
                    // the copy carries no bookmarks, and it is pushed as a RungReplace at the
                    // current rung index.
                    IRung copyOfOriginalRung = rung.CreateDeepCopy();
                    copyOfOriginalRung.DeleteAllBookmarks();
                    currentUndoStack.PushItem(new WindLDR.DataClasses.ActionDataItem(UndoRedoActionType.RungReplace, program.CurrentRungIndex, rung.UpperLeft, copyOfOriginalRung, 0));
                    // The operand passed in is changed in place, not a copy.
                    SetOperand(operand, dialog.Value);
                }
                return result;
            }
        }

        public void SetSelectedRungElementOperands(IProgram ladder)
        {
            // Collects the operands of every selected element in selection order; an element that
            // returns a null list adds none.
            List<OperandStruct> operands = ladder.GetSelectedRungElemets().SelectMany(e => e.GetOperandList() ?? new List<OperandStruct>()).ToList();
            // Passes command 0, so the title and operand layout are looked up for cursor id 0; the
            // result is discarded.
            EditOperands(0, EnumDataTypes.NoDataType, ref operands);
        }

        public int ShowScriptManagerDialog(int ShowInstructionDialog)
        {
            // Forwards the argument with true; with no delegate the argument comes back unchanged.
            return DelegateShowScriptManagerDialog != null ? DelegateShowScriptManagerDialog(ShowInstructionDialog, true) : ShowInstructionDialog;
        }

        #endregion

        #region Settings dialogs

        public string ShowPLCList(bool isPartProtected)
        {
            // The models the status bar's PLC menu offers; the one picked goes through its menu item's own change,
            // which asks, then runs ChangePLC itself (UpdateScreen is not raised).
            WINDLDR.ToolBarService menu = WINDLDR.ToolBarService.Instance;
            using (ItemListDialog dialog = new ItemListDialog("PLC Type", menu.GetPLCListFromPLCSelectionMenu(), false))
            {
                // Cancel, or OK with nothing picked, gives an empty string and changes nothing.
                if (dialog.ShowDialog() != DialogResult.OK || dialog.SelectedItems.Count == 0)
                    return string.Empty;
                // Every menu item the name maps to gets the menu's change handler, called directly
                // with EventArgs.Empty.
                menu.GetButtonItemFromPLCName(dialog.SelectedItems[0]).ForEach(item => menu.PLCChanged_Event(item, EventArgs.Empty));
                return dialog.SelectedItems[0];
            }
        }

        public IFunctionAreaSettings ShowFASDialog(IFunctionAreaSettings functionAreaSettings, FASTab selectedTab, string pLCType, Hashtable modbusInfo, ref IRemoteHostList remoteHostList, bool isEmailEditorModified, ITagProvider tagManager)
        {
            // OK gives back the same settings object that was handed in; Cancel gives null.
            using (FunctionAreaSettingsDialog dialog = new FunctionAreaSettingsDialog(functionAreaSettings, selectedTab, pLCType))
            {
                return dialog.ShowDialog() == DialogResult.OK ? functionAreaSettings : null;
            }
        }

        public void ShowExDataRegisterSettingsDialog(IProgramEditor ladder)
        {
            // Edits the function area settings object of the program's PLC through the generic
            // settings editor.
            ShowSettings("Expansion Data Register Settings", ladder.GetPlc().GetFunctionAreaSettings());
        }

        public void ShowLadderPreferences(bool selectCustomizeTab, ILadder ladder, TALVINIAApplications invoker)
        {
            // The ladder and FBD preference entries both open the same options dialog with the
            // same arguments.
            ShowWindLDROptionsDialog(selectCustomizeTab, ladder, invoker);
        }

        public void ShowFBDPreferences(bool selectCustomizeTab, ILadder ladder, TALVINIAApplications invoker)
        {
            ShowWindLDROptionsDialog(selectCustomizeTab, ladder, invoker);
        }

        public void ShowWindLDROptionsDialog(bool selectCustomizeTab, ILadder ladder, TALVINIAApplications invoker)
        {
            // The dialog's first argument is 0 when selectCustomizeTab is set and 1 otherwise.
            using (WindOINV4.CommonDialog.WindLDROptions dialog = new WindOINV4.CommonDialog.WindLDROptions(selectCustomizeTab ? 0 : 1, ladder, invoker))
            {
                // Returning here on Cancel means neither the QAT details nor the screen are
                // refreshed.
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
            }
            // QAT details are refreshed before the screen is redrawn.
            if (UpdateQATDetails != null)
                UpdateQATDetails();
            if (UpdateScreen != null)
                UpdateScreen();
        }

        public void ShowLadderFont(ILadder ladder)
        {
            using (FontDialog dialog = new FontDialog())
            {
                // The dialog opens on the current rung font.
                dialog.Font = WindLDROptionsData.LadderPreferences.RungFont;
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                // The chosen font is stored in the ladder preferences before the redraw.
                WindLDROptionsData.LadderPreferences.RungFont = dialog.Font;
            }
            if (UpdateScreen != null)
                UpdateScreen();
        }

        /// <summary>
        /// The communication settings the transfers and the monitor connect with (the connection
        /// type, the serial and the Ethernet settings); on OK they are written to WINDLDR.ini,
        /// where the main form reads them at start.
        /// </summary>
        public void ShowCommunicationSettingsDialog()
        {
            // The file write happens only when the settings dialog closed with OK.
            if (ShowSettings("Communication Settings", WindLDR.Globals.Objects.GlobalObjects.CommSettings))
                new WindLDR.Serialization.CommunicationDataSerializer("WINDLDR.ini", "Talvinia", GlobalFunctions.GetWindLDRFolderName()).Write(WindLDR.Globals.Objects.GlobalObjects.CommSettings);
        }

        public void ShowRemoteIOSlaveConfiguration(string filename)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // The dialog opens with the given file name preselected.
                dialog.FileName = filename;
                dialog.ShowDialog();
            }
        }

        public void ShowSimulationSettingsDialog(int noOfComPorts, IMonitorSimulationManager monitorSimulationManager)
        {
            // Edits the simulation manager object itself; noOfComPorts is not passed to the
            // dialog.
            ShowSettings("Simulation Settings", monitorSimulationManager);
        }

        public bool ShowPrintSettingsDialog(ILadder ladder)
        {
            // Ladder printing: fbd and tagNamesOnly both false.
            return ShowPrintSettings("Print Settings", ladder.PrintSettings, false, false);
        }

        public bool ShowPrintSettingsDialogInFBD(IProgramEditor circuitDiagram)
        {
            // Circuit diagram printing: fbd set.
            return ShowPrintSettings("Print Settings", circuitDiagram.PrintSettings, true, false);
        }

        public bool ShowTagNamePrintSettingsDialog(IProgramEditor program)
        {
            // Tag name printing: tagNamesOnly set.
            return ShowPrintSettings("Tag Name Print Settings", program.PrintSettings, false, true);
        }

        private static bool ShowPrintSettings(string title, IPrintSettings settings, bool fbd, bool tagNamesOnly)
        {
            using (PrintSettingsDialog dialog = new PrintSettingsDialog(title, settings, fbd, tagNamesOnly))
            {
                // Gives back only whether OK was pressed.
                return dialog.ShowDialog() == DialogResult.OK;
            }
        }

        public bool ShowPLCProgramConfiguration(IProgramEditor program, ISymbolTable symbolTable)
        {
            // Edits the program's PLC object and reports whether OK was pressed.
            return ShowSettings("PLC Program Configuration", program.GetPlc());
        }

        public void ShowPropertySettingsDialog(IProgramEditor program)
        {
            ShowSettings("Property Settings", program);
        }

        public void ShowSDMemoryCardConfigurationDialog(IProgramEditor program, ISymbolTable symbolTable, ITagProvider tagManager, Func<bool> verificationFunction)
        {
            // A verification function that returns false stops everything before the dialog opens;
            // a null one skips the check.
            if (verificationFunction != null && !verificationFunction())
                return;
            ShowSettings("SD Memory Card Configuration", program.GetPlc().GetFunctionAreaSettings());
        }

        public void ShowPartProtectDialog(ILadder ladder)
        {
            ShowSettings("Part Protect", ladder);
        }

        public void ShowIncrementalPasteDialog(ref bool okStatus, ref int incrementValue)
        {
            using (TextInputDialog dialog = new TextInputDialog("Incremental Paste", "Increment:", incrementValue.ToString(), false))
            {
                int value;
                // okStatus is true only for OK with integer text. Example: "5" gives okStatus true
                // and incrementValue 5; "abc" gives false and leaves incrementValue as it was.
                okStatus = dialog.ShowDialog() == DialogResult.OK && int.TryParse(dialog.Value, out value);
                // Parse repeats the conversion TryParse already accepted, so it cannot throw here.
                if (okStatus)
                    incrementValue = int.Parse(dialog.Value);
            }
        }

        public ZoomSetting ShowZoomDialog(IProgramEditor editorProgram, object ownerForm, Rectangle editorTabPageRectangle, bool isProjectExpansionWindow = false)
        {
            using (WindOINV3.DialogManager.ZoomSettingsDialog dialog = new WindOINV3.DialogManager.ZoomSettingsDialog())
            {
                LadderPreferences preferences = WindLDROptionsData.LadderPreferences;
                // The project expansion window keeps its own zoom factor, separate from the ladder
                // editor's.
                float factor = isProjectExpansionWindow ? preferences.ZoomFactorModConfEditor : preferences.ZoomFactor;
                // The factor is shown as a rounded percent, e.g. 0.75 becomes 75.
                dialog.intInpZoom.Value = (int)Math.Round(factor * 100);
                // Both buttons get their DialogResult set here, so clicking them ends ShowDialog
                // with that result.
                dialog.btnOK.DialogResult = DialogResult.OK;
                dialog.btnCancel.DialogResult = DialogResult.Cancel;
                // Cancel returns Custome and leaves both zoom factors unchanged.
                if (dialog.ShowDialog(ownerForm as IWin32Window) != DialogResult.OK)
                    return ZoomSetting.Custome;
                // Stored back as a fraction, e.g. 150 becomes 1.5.
                int percent = dialog.intInpZoom.Value;
                if (isProjectExpansionWindow)
                    preferences.ZoomFactorModConfEditor = percent / 100.0f;
                else
                    preferences.ZoomFactor = percent / 100.0f;
                if (UpdateScreen != null)
                    UpdateScreen();
                // The standard steps map to their enum values; anything else, such as 150, gives
                // Custome, the same value Cancel returns.
                switch (percent)
                {
                    case 200: return ZoomSetting.Zoom200;
                    case 100: return ZoomSetting.Zoom100;
                    case 75: return ZoomSetting.Zoom75;
                    case 50: return ZoomSetting.Zoom50;
                    case 25: return ZoomSetting.Zoom25;
                    default: return ZoomSetting.Custome;
                }
            }
        }

        private static bool ShowSettings(string title, object settings)
        {
            // The generic property editor over any object; the result only says whether OK was
            // pressed.
            using (SettingsEditDialog dialog = new SettingsEditDialog(title, settings))
            {
                return dialog.ShowDialog() == DialogResult.OK;
            }
        }

        #endregion

        #region Text, comment, name and bookmark dialogs

        public DialogResult ShowTextObjectDialog(Point location, ref string text, object mainForm)
        {
            using (global::DialogManager.TextObjectDialog dialog = new global::DialogManager.TextObjectDialog(text))
            {
                // Location is assigned without setting StartPosition to Manual.
                dialog.Location = location;
                DialogResult result = dialog.ShowDialog(mainForm as IWin32Window);
                // On OK the ref text takes the dialog's Text property; on other results it keeps
                // its value.
                if (result == DialogResult.OK)
                    text = dialog.Text;
                return result;
            }
        }

        public bool ShowRungCommentDialog(IProgram program, object ownerForm, int rungIndex)
        {
            IRung rung = program.GetRung(rungIndex);
            using (TextInputDialog dialog = new TextInputDialog("Rung Comment", "Comment:", rung.RungComment, true))
            {
                // Cancel, or a comment left exactly as it was, gives false and changes nothing.
                if (dialog.ShowDialog(ownerForm as IWin32Window) != DialogResult.OK || dialog.Value == rung.RungComment)
                    return false;
                rung.RungComment = dialog.Value;
                // Counts lines by '\n'. Example: "a\nb" gives 2 and an empty comment gives 0; a
                // CRLF break also counts once, since it contains '\n'.
                rung.NoOfCommentLines = dialog.Value.Length == 0 ? 0 : dialog.Value.Split('\n').Length;
                // The rung start positions are recalculated after the line count changes, then the
                // cursor is reselected at the current rung and position.
                program.RecalculateRungStartPixels();
                DelSelectCoil?.Invoke(program.ID, program.CurrentRungIndex, program.GetCurrentStartPostion());
                return true;
            }
        }

        public string RenameCustomMonitorFile(List<string> availableCustomNames, string customName)
        {
            using (TextInputDialog dialog = new TextInputDialog("Rename", "Name:", customName, false))
            {
                // The dialog reopens until a usable name is given or it is cancelled.
                while (dialog.ShowDialog() == DialogResult.OK)
                {
                    string name = dialog.Value.Trim();
                    // Refuses an empty name or one used by another file; keeping the current name
                    // is allowed. Example: with customName "A" and names [A, B], typing B reopens
                    // the box and typing A returns "A".
                    if (name.Length > 0 && (name == customName || !availableCustomNames.Contains(name)))
                        return name;
                }
                // Cancel gives back the name unchanged.
                return customName;
            }
        }

        public bool ShowCreateFolderInCustomHTMLDailog(Form mainForm, string dirPath, ref string name, bool isDialogForRename)
        {
            using (TextInputDialog dialog = new TextInputDialog(isDialogForRename ? "Rename Folder" : "Create Folder", "Folder name:", name, false))
            {
                // Reopens until the name is usable or the dialog is cancelled; the ref name
                // changes only on success.
                while (dialog.ShowDialog(mainForm) == DialogResult.OK)
                {
                    string folder = dialog.Value.Trim();
                    // Refuses an empty name, one with characters invalid in a file name, or one
                    // that already exists as a folder under dirPath.
                    if (folder.Length > 0 && folder.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && !Directory.Exists(Path.Combine(dirPath, folder)))
                    {
                        name = folder;
                        return true;
                    }
                }
                return false;
            }
        }

        public bool ShowEditBookmarkDialog(object mainForm, IProgram program)
        {
            // Copies are passed, so the ref results stay here; the fields are still updated on
            // success. The search for a free number starts from the last bookmark number.
            int index = bookMarkIndex;
            string comment = bookMarkComment;
            // isSet true and isEdit false choose the setting path.
            return ShowEditBookmarkDialog(mainForm, program, ref index, ref comment, true, false);
        }

        /// <summary>
        /// Setting (isSet) asks the number, from the first one free at or after the one given, and
        /// the comment, and sets the bookmark at the program's cursor; editing (isEdit) asks the
        /// comment of the bookmark given and changes it.
        /// </summary>
        public bool ShowEditBookmarkDialog(object mainForm, IProgram program, ref int bookmarkIndex, ref string comment, bool isSet, bool isEdit)
        {
            int index = bookmarkIndex;
            // In edit mode no number is asked and the given index is used as it is.
            if (!isEdit)
            {
                // Skips numbers already in use. Example: with bookmarks 0 and 1 set and 0 given, 2
                // is offered. A number typed in its place is left for SetBookmarkData to accept or
                // refuse.
                while (program.GetBookmarkStatus((uint)index))
                    index++;
                using (TextInputDialog number = new TextInputDialog("Bookmark", "Bookmark number:", index.ToString(), false))
                {
                    // Cancel, text that is not a number, or a negative number stops before the
                    // comment is asked.
                    if (number.ShowDialog(mainForm as IWin32Window) != DialogResult.OK || !int.TryParse(number.Value, out index) || index < 0)
                        return false;
                }
            }
            using (TextInputDialog text = new TextInputDialog("Bookmark", "Comment:", comment, false))
            {
                if (text.ShowDialog(mainForm as IWin32Window) != DialogResult.OK)
                    return false;
                // The ref comment takes the typed text here, before the program has accepted
                // anything.
                comment = text.Value;
            }
            // Editing changes only the comment. Setting stores the current rung index and the Y of
            // the current start position with it.
            bool done = isEdit
                ? program.SetBookmarkComment((uint)index, comment)
                : program.SetBookmarkData((uint)index, comment, (uint)program.CurrentRungIndex, (uint)program.GetCurrentStartPostion().Y);
            // When the program refuses, bookmarkIndex and the fields keep their old values, though
            // the ref comment already holds the typed text.
            if (!done)
                return false;
            // The ref index and the stored fields are updated together, so BookMarkIndex and
            // BookMarkComment match the bookmark just written.
            bookmarkIndex = index;
            bookMarkIndex = index;
            bookMarkComment = comment;
            return true;
        }

        public bool ShowEditSubroutineInfoDialog(Form mainForm, ILadder ladder, ref int subroutineNo, ref string name, bool isDialogForRename, ref bool isProtected, ref string password)
        {
            // The values go into an editable object, and they are copied back only when the dialog
            // closes with OK.
            SubroutineInformation info = new SubroutineInformation { Number = subroutineNo, Name = name, Protected = isProtected, Password = password };
            using (SettingsEditDialog dialog = new SettingsEditDialog(isDialogForRename ? "Rename Subroutine" : "Subroutine", info))
            {
                if (dialog.ShowDialog(mainForm) != DialogResult.OK)
                    return false;
            }
            // Every ref parameter is written back, changed or not.
            subroutineNo = info.Number;
            name = info.Name;
            isProtected = info.Protected;
            password = info.Password;
            return true;
        }

        /// <summary>
        /// What the subroutine dialog edits.
        /// </summary>
        private class SubroutineInformation
        {
            public int Number { get; set; }
            public string Name { get; set; }
            public bool Protected { get; set; }
            public string Password { get; set; }
        }

        public List<string> ShowImportSubroutineDialog(List<string> listOfSubroutine, ILadder ladder)
        {
            using (ItemListDialog dialog = new ItemListDialog("Import Subroutine", listOfSubroutine, true))
            {
                // Cancel gives a new empty list.
                return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedItems : new List<string>();
            }
        }

        public string ShowProjectRecoveryDialog(object ownerWindow, ArrayList fileList)
        {
            using (WindOINV3.DialogManager.ProjectRecoveryDialog dialog = new WindOINV3.DialogManager.ProjectRecoveryDialog())
            {
                // Each row holds the file name, its last write time and the full path; the
                // handlers below read the path from cell 2.
                foreach (string file in fileList)
                    dialog.dgRecovery.Rows.Add(Path.GetFileName(file), File.GetLastWriteTime(file).ToString(), file);
                string chosen = string.Empty;
                // Recover with no row selected does nothing and leaves the dialog open. Otherwise
                // it records the path and closes the dialog with OK.
                dialog.btnRecover.Click += (s, e) =>
                {
                    if (dialog.dgRecovery.SelectedRows.Count == 0)
                        return;
                    chosen = (string)dialog.dgRecovery.SelectedRows[0].Cells[2].Value;
                    dialog.DialogResult = DialogResult.OK;
                };
                // Delete removes the selected file from disk and its row from the grid; the dialog
                // stays open.
                dialog.btnDelete.Click += (s, e) =>
                {
                    if (dialog.dgRecovery.SelectedRows.Count == 0)
                        return;
                    File.Delete((string)dialog.dgRecovery.SelectedRows[0].Cells[2].Value);
                    dialog.dgRecovery.Rows.Remove(dialog.dgRecovery.SelectedRows[0]);
                };
                // Delete All removes every listed file from disk, then clears the grid.
                dialog.btnDeleteAll.Click += (s, e) =>
                {
                    foreach (DataGridViewRow row in dialog.dgRecovery.Rows)
                        File.Delete((string)row.Cells[2].Value);
                    dialog.dgRecovery.Rows.Clear();
                };
                // Close ends the dialog with Cancel, so chosen stays empty.
                dialog.btnClose.DialogResult = DialogResult.Cancel;
                dialog.ShowDialog(ownerWindow as IWin32Window);
                // Empty unless Recover was used.
                return chosen;
            }
        }

        public int ShowRungLineJumpDialog(object ownerWindow, Dictionary<string, ITabInformation> tabInfoList, ref bool jumpLadderLine, ref string activeTabName)
        {
            using (ItemListDialog programs = new ItemListDialog("Jump", tabInfoList.Keys, false))
            {
                // Preselects the active tab; a name not among the keys gives -1, so nothing is
                // preselected.
                programs.SelectedIndex = tabInfoList.Keys.ToList().IndexOf(activeTabName);
                if (programs.ShowDialog(ownerWindow as IWin32Window) != DialogResult.OK || programs.SelectedIndex < 0)
                    return -1;
                // activeTabName already holds the chosen tab here, even if the rung number step
                // below is cancelled.
                activeTabName = programs.SelectedItems[0];
            }
            ITabInformation tab = tabInfoList[activeTabName];
            using (TextInputDialog number = new TextInputDialog("Jump", string.Format("Rung number ({0} - {1}):", tab.StartRungNo, tab.EndRungNo), tab.StartRungNo.ToString(), false))
            {
                int rung;
                // The range is inclusive. Example: rungs 10 to 50 accept 10 and 50, while 51, a
                // non-number or Cancel give -1.
                if (number.ShowDialog(ownerWindow as IWin32Window) != DialogResult.OK || !int.TryParse(number.Value, out rung) || rung < tab.StartRungNo || rung > tab.EndRungNo)
                    return -1;
                // A successful jump always clears jumpLadderLine.
                jumpLadderLine = false;
                return rung;
            }
        }

        #endregion

        #region Search and cross reference

        public void ShowFindStringDialog(object ownerWindow, Search parameterSetting, string[] searchData, string selectedProgram, ISymbolTable symbolTable = null)
        {
            // Modeless; the dialog gets this manager, so it can reach the search delegates.
            FindString dialog = new FindString(this, parameterSetting, searchData, selectedProgram);
            ShowModeless(dialog, ModelessDialogs.FindString, ownerWindow);
        }

        public void ShowFindInstructionDialog(object OwnerWindow, ITagProvider tagManager, Search parameterSetting, string searchInstructionName, string tagName, bool matchWholeInstruction, int symbolTableId, string selectedProgram)
        {
            FindInstruction dialog = new FindInstruction(this, parameterSetting, searchInstructionName, tagName, matchWholeInstruction, selectedProgram);
            ShowModeless(dialog, ModelessDialogs.FindInstruction, OwnerWindow);
        }

        public bool SendInstructionSearchParameter(string selectedProgram, Search parameterSetting, string searchInstructionName, string allocationNumber, bool matchWholeInstrcutionName)
        {
            // false when no search delegate is set.
            return DelegateSerachInstructionData != null
                && DelegateSerachInstructionData(selectedProgram, parameterSetting, searchInstructionName, allocationNumber, matchWholeInstrcutionName);
        }

        /// <summary>
        /// Replace: every operand that reads the text to find is set to the new text, in the
        /// current program, the cursor left on the last one and the program marked changed; gives
        /// back whether anything was replaced.
        /// </summary>
        public bool ShowReplaceDialog(object ownerWindow, IProgram currentLadder, ITagProvider tagManager, bool showReplaceTab, int symbolTableID, IStack currentUndoStack)
        {
            string find, replace;
            using (TextInputDialog dialog = new TextInputDialog("Replace", "Find what:", string.Empty, false))
            {
                // An empty search text cancels; the replacement may be empty.
                if (dialog.ShowDialog(ownerWindow as IWin32Window) != DialogResult.OK || dialog.Value.Length == 0)
                    return false;
                // The search text is normalised as SetOperand stores operands, so the typed form
                // and the stored form match.
                find = HelperFunctions.ProcessTagName(null, dialog.Value);
            }
            using (TextInputDialog dialog = new TextInputDialog("Replace", "Replace with:", string.Empty, false))
            {
                if (dialog.ShowDialog(ownerWindow as IWin32Window) != DialogResult.OK)
                    return false;
                replace = HelperFunctions.ProcessTagName(null, dialog.Value);
            }
            bool replaced = false;
            // Walks every rung of the current program, every element and every operand; elements
            // with a null operand list are skipped.
            for (int i = 0; i < currentLadder.GetRungCount(); i++)
            {
                foreach (IRungElement element in currentLadder.GetRung(i).RungElementList)
                {
                    foreach (OperandStruct operand in element.GetOperandList() ?? new List<OperandStruct>())
                    {
                        // The match is on the whole allocation number and ignores case.
                        if (string.Equals(operand.AllocationNumber, find, StringComparison.OrdinalIgnoreCase))
                        {
                            operand.AllocationNumber = replace;
                            replaced = true;
                            // The cursor moves to each match in turn, so it ends on the last one.
                            DelSelectCoil?.Invoke(symbolTableID, i, element.StartPosition);
                        }
                    }
                }
            }
            // The program is marked modified only when something changed.
            if (replaced)
                DelSetModifiedFlag?.Invoke(symbolTableID, true);
            return replaced;
        }

        public void ShowCrossReferenceDialog(object OwnerWindow, ILadder iLadder, ISymbolTable iSymbolTable, string operand)
        {
            // ShowModeless closes any cross reference dialog already open, so there is one at a
            // time.
            ShowModeless(new CrossReferenceDialog(this, iLadder, iSymbolTable, operand), ModelessDialogs.CrossReferenceDialog, OwnerWindow);
        }

        public void UpdateCrossReferenceDialog(object OwnerWindow, IProgram iLadder, ISymbolTable iSymbolTable, string operand)
        {
            // Refreshes the first open cross reference dialog; with none open nothing happens.
            CrossReferenceDialog open = modelessDialogs.Keys.OfType<CrossReferenceDialog>().FirstOrDefault();
            if (open != null)
                open.ShowReferences(iLadder, iSymbolTable, operand);
        }

        public void UpdateCrossReferenceDialog(object ownerWindow, ILadder ladder, ISymbolTable symbolTable, Point currentPosition, OperandStruct selectedOperand)
        {
            // The controller is told about the operand first, then the open dialog is refreshed
            // with it.
            if (DelGetCrossreferenceOperand != null)
                DelGetCrossreferenceOperand(selectedOperand.AllocationNumber);
            UpdateCrossReferenceDialog(ownerWindow, (IProgram)ladder, symbolTable, selectedOperand.AllocationNumber);
        }

        #endregion

        #region Monitor and online dialogs

        public void ShowMonitorInstructionDialog(object ownerWindow, IMonitorSimulationManager monitorSimulationMgr, IRungElement rungElement, ISymbolTable symbolTable)
        {
            // Registered as All, so it closes any other monitor opened under All.
            ShowModeless(new MonitorInstructionDialog(rungElement.GetInstructionName(), monitorSimulationMgr, rungElement), ModelessDialogs.All, ownerWindow);
        }

        public void ShowCommunicationErrorDialog(object ownerWindow)
        {
            // A fixed error message box; the call returns when it is dismissed.
            MessageBox.Show(ownerWindow as IWin32Window, "Communication error.", "Communication", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ShowPLCStatusDialog(object mainForm, EnumEditorMode enumEditorMode, IMonitorSimulationManager monitorSimulationManager)
        {
            // Monitors the PlcStatus object of the simulation manager.
            ShowMonitor("PLC Status", monitorSimulationManager.PlcStatus, ModelessDialogs.PLCStatus, mainForm);
        }

        public void ShowCommunicationMonitor(object ownerWindow, IMonitorSimulationManager monitorSimulationManager, WindLDR.CommonInterfaces.IProtocol protocol, IProgramEditor program, bool editedProgramLoaded)
        {
            // The communication monitor shows the protocol object itself.
            ShowMonitor("Communication Monitor", protocol, ModelessDialogs.All, ownerWindow);
        }

        public void ShowPulseMonitor(object ownerWindow, IMonitorSimulationManager monitorSimulationManager, WindLDR.CommonInterfaces.IProtocol protocol)
        {
            ShowMonitor("Pulse Monitor", monitorSimulationManager, ModelessDialogs.All, ownerWindow);
        }

        public void ShowUserProgramExecutionErrorHistoryDialog(object ownerWindow, IMonitorSimulationManager monitorSimulationManager)
        {
            ShowMonitor("User Program Execution Errors", monitorSimulationManager, ModelessDialogs.All, ownerWindow);
        }

        public void ShowOnlineCustomMonitorDialog(object mainForm, IMonitorSimulationManager monitorSimulationManager, ISymbolTable symbolTable, string customFileName, object customMonitorData, List<string> availableFileName)
        {
            // The custom monitor data is cast to ICustomMonitorData for the dialog.
            OnlineCustomMonitorDialog dialog = new OnlineCustomMonitorDialog(monitorSimulationManager, customFileName, (ICustomMonitorData)customMonitorData, availableFileName);
            // Only a close with OK hands the edited data to the callback, and only when one is
            // set.
            dialog.FormClosed += (s, e) => { if (dialog.DialogResult == DialogResult.OK && OnUpdateCustomMonitorDialog != null) OnUpdateCustomMonitorDialog(dialog.MonitorData); };
            ShowModeless(dialog, ModelessDialogs.CustomMonitorDialog, mainForm);
        }

        public void ShowBatchMonitor(object ownerWindow, IMonitorSimulationManager monitorSimulationManager)
        {
            ShowModeless(new OnlineBatchMonitorDialog(monitorSimulationManager), ModelessDialogs.AdvancedBatchMonitor, ownerWindow);
        }

        public void ShowPIDMonitor(object ownerWindow, IMonitorSimulationManager monitorSimulationManager, Dictionary<string[], IRungElement> pidInstructions, ITagProvider tagManager, IProgramEditor ladder)
        {
            // Monitors the PID rung elements as an array; their string array keys are not used.
            ShowMonitor("PID Monitor", pidInstructions.Values.ToArray(), ModelessDialogs.All, ownerWindow);
        }

        public void ShowForceIODialog(object ownerWindow, IMonitorSimulationManager monitorSimulationManager, DelShowCrossReferenceThruForceIO delShowCrossReferenceThruForceIO)
        {
            // The handed-in delegate is also kept in the property, so later calls see the same
            // one.
            DelegateShowCrossReferenceThruForceIO = delShowCrossReferenceThruForceIO;
            ShowModeless(new ForceIODialog(monitorSimulationManager, delShowCrossReferenceThruForceIO), ModelessDialogs.ForceIO, ownerWindow);
        }

        public void ShowSerialPortMonitorDialog(object ownerWindow, IMonitorSimulationManager monitorSimulationMgr)
        {
            ShowMonitor("Serial Port Monitor", monitorSimulationMgr, ModelessDialogs.All, ownerWindow);
        }

        public bool ShowConfigureASInterfaceMasterDialog(IMonitorSimulationManager monitorSimulationManager)
        {
            // Modal: reports whether OK was pressed.
            return ShowSettings("AS-Interface Master", monitorSimulationManager);
        }

        public bool ShowMonitorASInterfaceSlavesDialog(object ownerWindow, IMonitorSimulationManager monitorSimulationManager)
        {
            // Modeless, so the call returns at once and always reports true.
            ShowMonitor("AS-Interface Slaves", monitorSimulationManager, ModelessDialogs.All, ownerWindow);
            return true;
        }

        public void ShowOperandDataListDialog(IProgramEditor ladder, bool fromDownload, ISymbolTable symbolTable)
        {
            // The list dialog gets this manager, so it can open further dialogs through it.
            using (OperandDataListDlg dialog = new OperandDataListDlg(ladder, fromDownload, symbolTable, this))
            {
                dialog.ShowDialog();
            }
        }

        public void ShowOperandDataEditDialog(int index, IProgramEditor ladder, bool fromDownload, ISymbolTable symbolTable)
        {
            using (OperandDataEditDlg dialog = new OperandDataEditDlg(index, ladder))
            {
                dialog.ShowDialog();
            }
        }

        public void ShowVerifyProgramDialog(object ownerWindow, IProgramEditor userProgramEditor)
        {
            ShowModeless(new ProgramVerify(userProgramEditor), ModelessDialogs.ProgramVerify, ownerWindow);
        }

        public void ShowCommentDownloadDialog(ILadder ladder, ISymbolTable iSymbolTable)
        {
            ShowSettings("Comment Download", ladder);
        }

        public void ShowMemoryCartridgeUploadDialog(IProgramEditor programEditor, ISymbolTable symbolTable)
        {
            ShowSettings("Memory Cartridge", programEditor);
        }

        public void ShowDialUpDialog(object owner)
        {
            // Edits the options singleton in the generic editor.
            ShowSettings("Dial Up", WindLDROptionsData.Instance);
        }

        public DialogResult ShowOnlineEditCautionDialog(object ownerWindow, int cautionCode, ref bool isOptionChecked)
        {
            // The caution code is shown in the text; OK or Cancel is returned as pressed.
            DialogResult result = MessageBox.Show(ownerWindow as IWin32Window, string.Format("Online edit caution ({0}). Continue?", cautionCode), "Online Edit", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            // No option box is shown, so the flag is always cleared.
            isOptionChecked = false;
            return result;
        }

        public OnlineEditConfirmationReply ShowOnlineEditConfirmationDialog(object ownerWindow, OnlineEditModificationType dialogType)
        {
            DialogResult result = MessageBox.Show(ownerWindow as IWin32Window, string.Format("Write the {0} change to the PLC?", dialogType), "Online Edit", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Yes continues the online edit; any other answer cancels.
            return result == DialogResult.Yes ? OnlineEditConfirmationReply.ContinueOnlineEditing : OnlineEditConfirmationReply.Cancel;
        }

        /// <summary>
        /// With a connected controller the typed code is sent to it to release the protection
        /// (one character a word) and it decides; otherwise the code must equal the controller
        /// model's ProtectionPassword, which the firmware or protection check has set.
        /// </summary>
        public bool ShowProtectErrorDialog(object ownerWindow, IConnection connection, IProtocol protocol, IPlc plc, ProtectionRemovalMode mode)
        {
            using (TextInputDialog dialog = new TextInputDialog("Protection", "Password:", string.Empty, false))
            {
                // Cancel or an empty code gives false.
                if (dialog.ShowDialog(ownerWindow as IWin32Window) != DialogResult.OK || dialog.Value.Length == 0)
                    return false;
                // Each character is sent as its UTF-16 code unit, e.g. "AB" as [65, 66], and the
                // protocol's answer is returned.
                if (protocol != null)
                    return protocol.ReleaseUserProgramProtect(dialog.Value.Select(c => (ushort)c).ToList());
                // With no protocol, the code must equal the PLC's ProtectionPassword exactly,
                // including case; a null PLC gives false.
                return plc != null && dialog.Value == plc.ProtectionPassword;
            }
        }

        public bool ShowProtectErrorDialog(object ownerWindow, ProtectionRemovalMode mode, string password, int number)
        {
            using (TextInputDialog dialog = new TextInputDialog("Protection", "Password:", string.Empty, false))
            {
                // True only for OK with text exactly equal to the given password.
                return dialog.ShowDialog(ownerWindow as IWin32Window) == DialogResult.OK && dialog.Value == password;
            }
        }

        public bool ShowCancelTestDialog(object ownerWindow, IProtocol protocol)
        {
            // Only Yes cancels the test.
            return MessageBox.Show(ownerWindow as IWin32Window, "Cancel the test?", "Test", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public void ShowPLCFactoryResetDialog()
        {
            // Stops when no connect delegate is set or connecting fails.
            if (MainControllerMakeConnectionWithPLC == null || !MainControllerMakeConnectionWithPLC())
                return;
            // Closes the connection just made, when a close delegate is set.
            if (MainControllerCloseConnectionWithPLC != null)
                MainControllerCloseConnectionWithPLC();
        }

        #endregion

        #region Transfer dialogs

        public bool ShowFormDownLoadProgram(IConnection connection, IProtocol protocol, GlobalFunctions.InformationWindow informationWindow, object ownerWindow, string a_sDownloadFileName, IProgramEditor programEditor, ISymbolTable symbolTable, DownloadDialogType dialogType, bool isAutoDownload)
        {
            // DownLoadType and TransferMode are fixed at 1.
            DownloadSettings settings = new DownloadSettings { DownloadFileName = a_sDownloadFileName, DownloadScenario = dialogType, AutoDownload = isAutoDownload, DownLoadType = 1, TransferMode = 1 };
            // An automatic download skips the settings dialog.
            if (!isAutoDownload && !ShowSettings("Download", settings))
                return false;
            // Outside online edit no connection is handed in: the dialog makes its own.
            bool ownConnection = protocol == null;
            // The assignment inside the condition leaves protocol holding the new connection's
            // protocol; a failed connection gives false before anything is sent.
            if (ownConnection && (protocol = ConnectToPLC(out connection)) == null)
                return false;
            bool downloaded = protocol.DownloadProgram(settings);
            // Only a connection made here is closed; a caller's connection stays open.
            if (ownConnection)
                connection.Close();
            // The callback receives true when the download failed.
            if (informationWindow != null)
                informationWindow(!downloaded);
            return downloaded;
        }

        /// <summary>
        /// The dialog's own connection to the PLC, made as the main controller makes its own: the
        /// connection of the selected type and the protocol of the program's PLC; null when none.
        /// </summary>
        private static IProtocol ConnectToPLC(out IConnection connection)
        {
            // A new connection manager for each call; the connection type comes from the shared
            // communication settings.
            IConnectionManager connectionManager = new WindLDR.PLCCommunication.ConnectionManager();
            connection = connectionManager.GetConnection(WindLDR.Globals.Objects.GlobalObjects.CommSettings.SelectedConnectionType);
            // The protocol is requested only when a connection of that type exists.
            IProtocol protocol = connection == null ? null : connectionManager.GetProtocol(GlobalFunctions.PLCType);
            // null when there is no protocol or it fails to connect. The out connection is set
            // even then.
            return protocol != null && protocol.MakeConnectionWithPLC() ? protocol : null;
        }

        public void ShowFormDownLoadSystemProgram(object ownerWindow, IProgramEditor programEditor, bool isStandAlone)
        {
            // Edits the program's PLC object only; no transfer runs from here.
            ShowSettings("System Program Download", programEditor.GetPlc());
        }

        /// <summary>
        /// The upload settings, then the upload over the dialog's own connection to Upload.COD in
        /// the temporary folder, where the main controller opens it.
        /// </summary>
        public bool ShowFormUploadProgram(ref List<IOperandDataBackup> lstOperandDataBackup)
        {
            WindLDR.PLCCommunication.UploadSettings settings = new WindLDR.PLCCommunication.UploadSettings();
            // AppendDirectorySeparator makes sure the temporary folder ends in a separator before
            // the file name is added.
            settings.UploadFileName = Path.Combine(GlobalFunctions.AppendDirectorySeparator(WindLDR.Serialization.LadderSerialiser.TempFolderPath), "Upload.COD");
            IConnection connection;
            IProtocol protocol;
            // The settings come first; Cancel or no connection gives false.
            if (!ShowSettings("Upload", settings) || (protocol = ConnectToPLC(out connection)) == null)
                return false;
            bool uploaded = protocol.UploadProgram(settings);
            // The connection is closed whatever the upload result.
            connection.Close();
            // The upload carries no operand data backups: the program gets the fifteen free slots a new program holds.
            for (int index = 0; uploaded && index < 15; index++)
            {
                // Added only after a successful upload, and appended to whatever the list already
                // holds.
                lstOperandDataBackup.Add(new WindLDR.DataClasses.OperandDataBackup());
            }
            return uploaded;
        }

        public RunTimeDownloadResult ShowProgramPartWriteDialog(object ownerWindow, IConnection connection, IProtocol protocol, ILadder ladder, ISymbolTable symbolTable, string codeFile, PartWriteInformation downloadInfo, GlobalFunctions.InformationWindow refreshInformation)
        {
            // Cancelling the settings gives the same result as a failed write.
            if (!ShowSettings("Program Part Write", downloadInfo))
                return RunTimeDownloadResult.PartialWriteCancel;
            // The part written is the code file's bytes from the start offset on, as many as are
            // loaded.
            byte[] code = File.ReadAllBytes(codeFile);
            // Example: offset 100 and size 50 take bytes 100 to 149; near the end of the file Skip
            // and Take return fewer bytes instead of throwing.
            byte[] data = code.Skip(downloadInfo.StartOffset).Take(downloadInfo.LoadingSize).ToArray();
            // Uses the caller's protocol directly; no connection is opened here.
            bool written = protocol.PartialProgramDownload(downloadInfo.LoadingMode, downloadInfo.StartOffset, downloadInfo.LoadingSize,
                downloadInfo.OriginalOffset, downloadInfo.NewOffset, downloadInfo.MovingSize, 0, data);
            // The callback receives true when the write failed.
            if (refreshInformation != null)
                refreshInformation(!written);
            return written ? RunTimeDownloadResult.PartialWriteCompleted : RunTimeDownloadResult.PartialWriteCancel;
        }

        /// <summary>
        /// What the download dialog hands the protocol.
        /// </summary>
        private class DownloadSettings : IDownLoadSettings
        {
            public bool AutoDownload { get; set; }
            public bool AutoStartAfterDownload { get; set; }
            public bool AutoStopBeforeDownload { get; set; }
            public bool KeepOutputDuringStop { get; set; }
            public string DownloadFileName { get; set; }
            public int DownLoadType { get; set; }
            public int TransferMode { get; set; }
            public DownloadDialogType DownloadScenario { get; set; }
            public bool DownloadUserWebPages { get; set; }
        }

        public void ShowTagEditor(int symbolTableId, ITagProvider tagManager)
        {
            // Modeless, with no owner window passed; a tag editor already open is closed first.
            ShowModeless(new TagNameEditor(tagManager, symbolTableId), ModelessDialogs.TagNameEditor, null);
        }

        #endregion
    }
}
