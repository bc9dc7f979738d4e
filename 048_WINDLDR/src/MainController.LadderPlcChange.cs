/*
 * Converts the open ladder project when the user picks a different target PLC.
 * GlobalFunctions.PLCType must already hold the new type on entry. The old PLC and its function
 * area settings are captured before SetPlc replaces them, because every conversion step needs both
 * the old and the new PLC. The steps run in this order: function area, Modbus, remote host and
 * expansion data; symbols and instructions of the main program, then each subroutine, then each
 * user-defined macro; after that, features the new PLC cannot hold are removed and warnings are
 * queued. The shared message list is cleared at the start, collects those warnings, and is shown
 * and cleared again before the UI is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.ServiceModel;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar.SuperGrid;

using WindLDR.Globals.Functions;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.INIFileHandler;
using WindLDR.CommonClasses;

using WindLDR.CommonInterfaces;
using CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.MessageHandler;
using MessageHandler = WindLDR.MessageHandler;
using WindLDR.Serialization;
using WindLDR.CommunicationManager;
using WindLDR.PLCCommunication;
using WindLDR.CommonExceptions;
using WindLDR.LadderCompiler;
using WindLDR.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.UserControls;
using WindLDR.ScreenEntityManager;

namespace WINDLDR
{
    public partial class MainController

    {
        #region Private Functions

        /// <summary>
        /// Handles PLC change event when the funcitonality is "Ladder System"
        /// </summary>
        private void HandlePlcChangeForLadder()
        {
            // The main program is the root object, and every subroutine, macro, recipe, email and
            // text list below is reached through it.
            ILadder mainProgram = mainForm.ScreenManager.GetMainProgram();
            // Modify the is Modifed flag to force the sprogrm to recompile
            SetModifiedFlag(((IProgramEditor)mainProgram).ID, true);
            // Clearing the current message list first means the info window shown near the end
            // holds only warnings raised by this conversion.
            MessageHandler.MessageHandler.GetCurrentMessageList().Clear();

            // This must be read before the SetPlc call below. After that call, GetPlc returns the
            // new PLC, and the old one would be lost to the conversion routines.
            IPlc oldPLC = ((IProgramEditor)mainProgram).GetPlc();
            // These are the old settings that ChangeFunctionAreaSettings takes as its source when
            // it builds the settings for the new PLC.
            IFunctionAreaSettings oldFunctionAreaSetting = oldPLC.GetFunctionAreaSettings();
            ITagProvider tagProvider = mainForm.TagManager;

            // Refresh the Editor Instruction panes when PLC changes
            ToolBarService InstructionToolBarHandler = ToolBarService.Instance;
            // The form, the instruction toolbar and the editor are all synced to the PLC type
            // already stored in GlobalFunctions.
            mainForm.CurrentPLC = GlobalFunctions.PLCType;
            // Register Plc ToolBar instructions        
            InstructionToolBarHandler.RegisterInstructionToolBar(GlobalFunctions.CurrentPLC, true);

            ((IProgramEditor)mainProgram).SetPlc(GlobalFunctions.PLCType);
            // This is the default settings object of the new PLC. It is fetched before
            // SetFunctionAreaSettings installs the converted settings, and this same reference is
            // used later for the simulator COM initialisation.
            IFunctionAreaSettings newFunctionAreaSetting = ((IProgramEditor)mainProgram).GetPlc().GetFunctionAreaSettings();
            IPlc newPLC = ((IProgramEditor)mainProgram).GetPlc();

            #region In case of PLC change remove all the ROOT folders and its contents.

            // This compares the old and new PLC and is called before the custom HTML root folder
            // is recreated for the new PLC.
            CheckIfPlcChangedWithinSamePLCType(oldPLC, newPLC);

            // The custom HTML root folder is created only when the new PLC supports custom HTML.
            if (Instance.IsPLCSupportsCustomHTML())
            {
                Instance.CreateCustomHTMLRootFolder(mainProgram);
            }
            #endregion

            #region Update for FT1A and FC6A
            // The script service is created only on the first change to FT1A or FC6A. It reads the
            // script function list from the "Display" section of the INI file, and the instance is
            // reused on later PLC changes because of the null check.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                if (mainForm.ScriptService == null)
                {
                    INIFile iNIFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
                    mainForm.ScriptService = ScriptService.Instance;
                    mainForm.ScriptService.PrepareScriptManager(iNIFile.ReadValue("Display", "ScriptFunctionList", true));
                }
                // The script folder is created for every FT1A or FC6A target, even when the
                // service already existed.
                CreateScriptFolder(mainProgram);
            }
            #endregion

            #region Change PLC functions
            // changing the PLC Type.

            // Modify the functiona area settings
            FASFunctions functionArea = new FASFunctions();

            ((IProgramEditor)mainProgram).GetPlc().SetFunctionAreaSettings(functionArea.ChangeFunctionAreaSettings(
                newFunctionAreaSetting, newPLC, oldFunctionAreaSetting, oldPLC));


            // The program's Modbus info and remote host list are adjusted from old to new PLC
            // before the FC6A-specific conversion below.
            functionArea.ModifyModusInfo(newPLC, oldPLC, ((IProgramEditor)mainProgram).GetModbusInfo());
            // The remote host list is adjusted here before the FC6A Modbus conversion and the
            // cut-down clearing below act on it.
            functionArea.ModifyRemoteHostListInfo(newPLC, oldPLC, (IProgramEditor)mainProgram);
            // The Modbus table is rebuilt only for an FC6A target with at least one entry. The old
            // PLC family picks the converter: FC6A to FC6A, or FC5A to FC6A for any other source.
            // The resulting Hashtable replaces the stored info.
            if (((IProgramEditor)mainProgram).GetModbusInfo().Count > 0 && GlobalFunctions.IsFC6A(newPLC.GetPLCType()))
            {
                // This holds the converted Modbus table, whichever of the two converters builds
                // it.
                Hashtable ht;
                // An old PLC that is already FC6A uses the FC6A-to-FC6A converter.
                if (GlobalFunctions.IsFC6A(oldPLC.GetPLCType()))
                {
                    // The converted table is then stored back with SetModbusInfo.
                    ht = functionArea.ConvertModbusInfoFC6AtoFC6A(newPLC, oldPLC, ((IProgramEditor)mainProgram).GetModbusInfo());
                }
                else
                {
                    // Every non-FC6A source is handled by the FC5A-to-FC6A converter.
                    ht = functionArea.ConvertModbusInfoFC5AtoFC6A(newPLC, oldPLC, ((IProgramEditor)mainProgram).GetModbusInfo());
                }
                ((IProgramEditor)mainProgram).SetModbusInfo(ht);
                ((IProgramEditor)mainProgram).RemoteHostList = ((IProgramEditor)mainProgram).RemoteHostList;
            }

            // When the old PLC is an FC6A brick cut-down with remote hosts, all hosts and their
            // binary codes are dropped. A warning tagged with the main program ID is queued for
            // the info window.
            if (GlobalFunctions.IsFC6ABrickCutDown(oldPLC.GetPLCType()) && ((RemoteHostList)((IProgramEditor)mainProgram).RemoteHostList).GetNumberOfRemoteHosts() > 0)
            {
                ((RemoteHostList)((IProgramEditor)mainProgram).RemoteHostList).ClearAllRemoteHosts();
                ((RemoteHostList)((IProgramEditor)mainProgram).RemoteHostList).BinaryCodes.Clear();
                // The warning is added to the message list that was cleared at the start.
                IMessageList messageList = MessageHandler.MessageHandler.GetCurrentMessageList();
                // The warning text comes from the multilingual resource manager.
                string sMsg = xmlResourceManager.GetMLString("WARNING_MSG_PLC_CONVERSION_NETWORK_LOST_0");
                // The error object carries the text, the main program ID, WARNING severity and the
                // ladder editor facility.
                IError error = new Error();
                // The text set here is the localised network-lost warning.
                error.ErrorMessage = sMsg;
                // The main program ID ties this warning to the main program.
                error.ProgramID = ((IProgramEditor)mainProgram).ID;
                // WARNING severity is used for this entry.
                error.SeverityType = Severity.WARNING;
                // The entry is filed under the ladder editor facility.
                error.ModuleType = Facility.Ledder_Editor;
                // The warning is queued without the default second argument used elsewhere with
                // AddMessage(error).
                messageList.AddMessage(error, false);
            }

            // Classic expansion module info is adjusted only for non-FC6A targets. The FC6A module
            // list is handled separately near the end.
            if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // This step receives the main program's classic ExpansionModulesInfo together with
                // both PLCs.
                functionArea.ModifyExpansionModuleInformation(newPLC, oldPLC, mainProgram.ExpansionModulesInfo);
            }

            // This initialises the simulator COM settings on the new settings object fetched
            // before the converted settings were installed.
            newFunctionAreaSetting.InitializeCOMSettingsForSimulator();

            // These globals are read by the simulator and related code, so they are refreshed from
            // the new PLC.
            GlobalFunctions.IsEnableExtraDataRegister = ((IProgramEditor)mainProgram).GetPlc().IsD10000Enabled();
            // Word order is read from the new function area settings only for FC5A, FT1A and FC6A.
            // Every other PLC type is forced to upper-word order.
            if (GlobalFunctions.IsFC5A(newPLC.GetPLCType()) || GlobalFunctions.IsFT1A(newPLC.GetPLCType()) || GlobalFunctions.IsFC6A(newPLC.GetPLCType()))
            {
                // from simulator IO settings we will get the WORD order is enable or not
                GlobalFunctions.IsEndianUpperWord = ((IProgramEditor)mainProgram).GetPlc().GetFunctionAreaSettings().IsEndianUpperWord;
            }
            else
            {
                // All other PLC types are fixed to upper-word order here.
                GlobalFunctions.IsEndianUpperWord = true;
            }
            // This resets the flag so the next simulation start counts as a first run for the new
            // PLC.
            GlobalFunctions.HasSimulationBeenRunForFirstTime = false;

            // Update the LDR Program converting all the InvalidAllocationNumbers to Valid Numbers;
            ISymbolTable targetSymbolTable = tagProvider.GetSymbolTable(((IProgramEditor)mainProgram).ID);

            #region Handling languagewise Alloaction Number
            // This holds each symbol's allocation number during the language-specific conversion
            // below.
            string sAN;
            // This holds each symbol's tag name during the same conversion.
            string tagName;

            // Both the allocation number and the tag name of every symbol in the main program's
            // table go through the same language-specific converter. They are written back in
            // place.
            foreach (ISymbol symbolItem in targetSymbolTable.GetSymbolList())
            {
                // The allocation number is read, converted and stored back through
                // SetAllocationNumber.
                sAN = symbolItem.GetAllocationNumber();
                // The same converter is used for allocation numbers and tag names.
                sAN = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(sAN);
                // Tag names pass through the allocation number converter as well.
                tagName = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(symbolItem.GetTagName());

                // The converted number replaces the one stored on the symbol.
                symbolItem.SetAllocationNumber(sAN);
                // The converted tag name replaces the one stored on the symbol.
                symbolItem.SetTagName(tagName);
            }
            #endregion

            //Update Operand structs
            UpdateOperandStructs(mainProgram);

            // The rung count is read once and used to clear every rung's mnemonic list. No
            // mnemonics built for the old PLC survive, and the modified flag set earlier forces a
            // recompile.
            int count = ((IProgram)mainProgram).GetRungCount();

            //clear mnemonic list
            for (int rungIndex = 0; rungIndex < count; rungIndex++)
            {
                ((IProgram)mainProgram).GetRung(rungIndex).GetMnemonicList().ClearMnemonicList();
            }

            //Convert main program
            string name = xmlResourceManager.GetMLString("MAIN_PROGRAM_0", "Main Program");
            // ITL_SEQ programs skip instruction conversion. The pivot point and the invalid
            // allocation update below still run for them.
            if (GlobalFunctions.ProgramType != FT1AProgramType.ITL_SEQ)
            {
                // The main program's localised display name is passed to the conversion together
                // with its ID, both PLCs and its symbol table.
                mainProgram.ConvertInstructions(name, ((IProgramEditor)mainProgram).ID, newPLC, oldPLC, targetSymbolTable, false);
            }
            // The screen pivot is moved to the program's start position after conversion, because
            // rungs may have changed.
            mainForm.ScreenManager.UpdatePivotPoint(((IProgramEditor)mainProgram).ID, ((IProgram)mainProgram).CurrentStartPosition);
            // This runs after ConvertInstructions, so allocation numbers made invalid for the new
            // PLC are replaced last.
            targetSymbolTable.UpdateInvalidAllocationNumbersForCurrentPLC();

            //Convert Subroutines
            foreach (ISubroutine sub in mainProgram.Subroutines)
            {
                // A protected subroutine triggers a warning when the new PLC is neither FC5A nor
                // FC6A. The subroutine is still converted like the others.
                if (!GlobalFunctions.IsFC5A(newPLC.GetPLCType()) && !GlobalFunctions.IsFC6A(newPLC.GetPLCType()) && ((ISubroutine)sub).IsProtected)
                {
                    // The warning carries the subroutine name and ID and points at rung 0,
                    // position (0,0), element 0.
                    IError error = new Error();
                    // WARNING severity is used for this entry.
                    error.SeverityType = Severity.WARNING;
                    // The subroutine name is shown with the warning.
                    error.ProgramName = ((ISubroutine)sub).Name;
                    // The subroutine ID ties the warning to that subroutine.
                    error.ProgramID = ((IProgramEditor)sub).ID;
                    // The localised text is formatted with the subroutine ID.
                    error.ErrorMessage = string.Format(xmlResourceManager.GetMLString("SUBROUTINE_PROTECT_NO_SUPPORT"), ((IProgramEditor)sub).ID);
                    // Rung 0 is given as the location.
                    error.RungIndex = 0;
                    // Position (0,0) on the rung is given.
                    error.ErrorPositionOnRung = new Point(0, 0);
                    // Element 0 is given.
                    error.RungElementID = 0;
                    // This uses the one-argument AddMessage overload.
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                }
                // Subroutines are looked up in ScreenManager by ID to get the program object that
                // holds their rungs.
                IProgram subProgram = mainForm.ScreenManager.GetProgram(((IProgramEditor)sub).ID);
                //Update Operand structs
                UpdateOperandStructsforSubroutine(subProgram);

                // Each subroutine has its own symbol table, so targetSymbolTable is reassigned for
                // every iteration.
                targetSymbolTable = tagProvider.GetSymbolTable(((IProgramEditor)sub).ID);

                // The shared count variable is reused for this subroutine's rung count.
                count = subProgram.GetRungCount();

                //clear mnemonic list
                for (int rungIndex = 0; rungIndex < count; rungIndex++)
                {
                    // Every rung's mnemonic list is cleared, as for the main program.
                    subProgram.GetRung(rungIndex).GetMnemonicList().ClearMnemonicList();
                }
                // The same ITL_SEQ rule as for the main program applies.
                if (GlobalFunctions.ProgramType != FT1AProgramType.ITL_SEQ)
                {
                    // The subroutine's DisplayText is passed in place of the main program name.
                    subProgram.ConvertInstructions(((ISubroutine)sub).DisplayText, ((IProgramEditor)sub).ID, newPLC, oldPLC, targetSymbolTable, false);
                }
                // The same pivot update as for the main program is applied to the subroutine.
                mainForm.ScreenManager.UpdatePivotPoint(((IProgramEditor)subProgram).ID, subProgram.CurrentStartPosition);
                // Invalid allocation numbers in the subroutine's own table are updated after its
                // conversion.
                targetSymbolTable.UpdateInvalidAllocationNumbersForCurrentPLC();
            }

            //Convert User Define Macros
            foreach (IUserDefineMacro userDefin in mainProgram.UserDefineMacros)
            {
                // User-defined macros go through the same steps as subroutines. Each is converted
                // before the support check below may delete all of them.
                IProgram userSubProgram = mainForm.ScreenManager.GetProgram(((IProgramEditor)userDefin).ID);
                //Update Operand structs
                UpdateOperandStructsforSubroutine(userSubProgram);

                // Each macro's own symbol table is used.
                targetSymbolTable = tagProvider.GetSymbolTable(((IProgramEditor)userDefin).ID);

                // The macro's rung count is reused in the shared count variable.
                count = userSubProgram.GetRungCount();

                //clear mnemonic list
                for (int rungIndex = 0; rungIndex < count; rungIndex++)
                {
                    // The macro's mnemonic lists are cleared as for subroutines.
                    userSubProgram.GetRung(rungIndex).GetMnemonicList().ClearMnemonicList();
                }
                // The ITL_SEQ skip applies here too.
                if (GlobalFunctions.ProgramType != FT1AProgramType.ITL_SEQ)
                {
                    // The macro is cast to ISubroutine to read its DisplayText.
                    userSubProgram.ConvertInstructions(((ISubroutine)userDefin).DisplayText, ((IProgramEditor)userDefin).ID, newPLC, oldPLC, targetSymbolTable, false);
                }
                // The pivot point is updated for the macro.
                mainForm.ScreenManager.UpdatePivotPoint(((IProgramEditor)userSubProgram).ID, userSubProgram.CurrentStartPosition);
                // Allocation numbers are updated in the macro's symbol table.
                targetSymbolTable.UpdateInvalidAllocationNumbersForCurrentPLC();
            }
            #endregion

            #region User-defined macro checking
            // All macros are deleted, with one warning, only when the new PLC type does not enable
            // user-defined macros and at least one macro exists.
            if (!GlobalFunctions.IsEnableUserDefinedMacro(newPLC.GetPLCType()) && mainProgram.UserDefineMacroInfoList.Count > 0)
            {
                // The warning is filed under RungElements with the default "User-defined macros
                // have been lost." text.
                IError error = new Error();
                error = new Error();
                // WARNING severity is used for this entry.
                error.SeverityType = Severity.WARNING;
                // The default text is used when no localised string is found.
                error.ErrorMessage = xmlResourceManager.GetMLString("WARNING_MSG_USER_DEFINED_MACRO_LOST_0", "User-defined macros have been lost.");
                // The warning is filed under the RungElements facility.
                error.ModuleType = Facility.RungElements;
                // The warning is queued before the macros are deleted.
                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                // The macros are removed after the warning has been queued.
                DeleteAllUserDefinedMacrosSub();
            }
            #endregion

            #region Recipe checking
            // The active document may not be a ladder page. In that case the check below creates
            // one, and connectionCreated records that it is new.
            LadderEditorPage ladderEditorPage = mainForm.GetActiveDocument() as LadderEditorPage;
            // This flag is true exactly when no active ladder page was found.
            bool connectionCreated = (ladderEditorPage == null) ? true : false;
            // The project window's tree holds the nodes of the PLC it was built for: it is built for the new one.
            mainForm.ProjectWindow.InitiateTreeView(Path.GetFileName(((IProgramEditor)mainProgram).SavedFilePath));
            // Menus are re-enabled after the tree view has been rebuilt.
            mainForm.EnableMenus(true);

            // With no active ladder page, the main program page is added here, so ladderEditorPage
            // is non-null for the rest of the method.
            if (ladderEditorPage == null)
            {
                // create a new ladder page
                ladderEditorPage = AddMainProgram(mainProgram);
            }
            // The page is tagged with the new PLC type.
            ladderEditorPage.PLCType = GlobalFunctions.PLCType;
            // The page is tagged with the new PLC name.
            ladderEditorPage.PLCName = GlobalFunctions.CurrentPLC;

            // This looks up the program shown on this page by its diagram ID.
            IProgram mainSubProgram = mainForm.ScreenManager.GetProgram(ladderEditorPage.DiagramID);

            // Split and join are set only when the page's program is found.
            if (mainSubProgram != null)
            {
                // For a newly created page, split and join are both disabled without checking
                // positions. Otherwise the program's current split and join positions decide.
                bool splitPossible = !connectionCreated && mainSubProgram.IsValidSplitPosition();
                // The join check follows the same rule as the split check.
                bool joinPossible = !connectionCreated && mainSubProgram.IsValidJoinPosition();
                // The computed states drive the split and join rung commands.
                mainForm.SetSplitJoinRungState(splitPossible, joinPossible);
            }

            // This flag records whether settings were lost, and several warning branches below
            // test it.
            bool isRecipeEditorNodechanged = false;

            // There are three cases. The old PLC is FC6A and the new one is not. The old PLC is
            // FC6A and the new one is an FC6A cut-down. Or the old PLC is a cut-down and the new
            // one is an FC6A non-cut-down while recipes exist. Separately, a move into FC6A from
            // another family is handled in the else branch.
            if (GlobalFunctions.IsFC6A(oldPLC.GetPLCType()))
            {
                // An Undefined new type is excluded, so no data is cleared when the target is
                // unknown.
                if (!GlobalFunctions.IsFC6A(newPLC.GetPLCType()) && newPLC.GetPLCType() != EnumPLCTypes.Undefined)
                {
                    ((IProgramEditor)mainProgram).ScriptTable.GetScriptList.Clear();
                    ((IProgramEditor)mainProgram).ScriptTable.ScriptBinaryData.Clear();
                    // Script data was just cleared, so the flag is set.
                    isRecipeEditorNodechanged = true;

                    // A cut-down source gets its own conversion warning. The flag is reset after
                    // that warning.
                    if (GlobalFunctions.IsFC6ABrickCutDown(oldPLC.GetPLCType()) || GlobalFunctions.IsFC6ABookCutDown(oldPLC.GetPLCType()))
                    {
                        // The warning goes into the current message list.
                        IMessageList messageList = MessageHandler.MessageHandler.GetCurrentMessageList();
                        // This is the localised text for converting from the cut-down source.
                        string errorMessage = xmlResourceManager.GetMLString("WARNING_MSG_PLC_CONVERSION_FROM_FC6B_TO_OTHERS_0");
                        // The error object carries the text, the ladder editor facility and
                        // WARNING severity.
                        IError error = new Error();
                        // The text set here is the cut-down conversion warning.
                        error.ErrorMessage = errorMessage;
                        // The entry is filed under the ladder editor facility.
                        error.ModuleType = Facility.Ledder_Editor;
                        // WARNING severity is used for this entry.
                        error.SeverityType = Severity.WARNING;
                        // The warning is queued with false as the second argument.
                        messageList.AddMessage(error, false);
                        // The flag is reset after this warning is queued.
                        isRecipeEditorNodechanged = false;
                    }

                    // Email Information
                    if (mainProgram.EmailAddressBook.GetNumberOfEmailRecipients() > 0)
                    {
                        // The flag is set because email recipients are about to be removed.
                        isRecipeEditorNodechanged = true;
                        // All email recipients are cleared.
                        mainProgram.EmailAddressBook.ClearAllEmailRecipients();
                    }
                    // This condition is true when IsConfigured holds at least one true entry. Only
                    // the configured slots are then replaced with empty Email objects and
                    // unmarked.
                    if (mainProgram.Emails.IsConfigured.Any(cus => mainProgram.Emails.IsConfigured.Contains(true)))
                    {
                        // The flag is set because configured emails are about to be dropped.
                        isRecipeEditorNodechanged = true;
                        // Every index of EmailList is checked, and only configured slots are
                        // reset.
                        for (int i = 0; i < mainProgram.Emails.EmailList.Count; i++)
                        {
                            // Unconfigured slots are left as they are.
                            if (mainProgram.Emails.IsConfigured[i])
                            {
                                // The slot gets an empty Email object.
                                mainProgram.Emails.EmailList[i] = new Email();
                                // The slot is marked as not configured.
                                mainProgram.Emails.IsConfigured[i] = false;
                            }
                        }
                        // The email editor node is refreshed after the slots are reset.
                        mainForm.ProjectWindow.UpdateEmailEditorNode();
                    }
                    // The email editor node and the email nodes are refreshed in the project tree
                    // in every case.
                    mainForm.ProjectWindow.UpdateEmailEditorNode();
                    // The email nodes are refreshed in the project tree.
                    mainForm.ProjectWindow.UpdateEmailNodes();

                    // Text File Data
                    if (((IProgramEditor)mainProgram).TextList.GetNumberOfTexts() > 0)
                    {
                        // Both the text entries and their binary codes are dropped, so no compiled
                        // text data remains.
                        isRecipeEditorNodechanged = true;
                        ((IProgramEditor)mainProgram).TextList.ClearAllTexts();
                        ((IProgramEditor)mainProgram).TextList.BinaryCodes.Clear();
                    }
                    // The text manager nodes are refreshed whether or not texts were cleared.
                    mainForm.ProjectWindow.UpdateTextManagerNodes();
                    // The FTP server manager nodes are refreshed as well.
                    mainForm.ProjectWindow.UpdateFTPServerManagerNodes();

                    // All recipes are deleted because the new PLC is not FC6A.
                    if (mainProgram.Recipies.Count > 0)
                    {
                        // DeleteAllRecipe removes every recipe block.
                        DeleteAllRecipe();
                        // The flag is set because recipe data was removed.
                        isRecipeEditorNodechanged = true;
                    }

                    // This is the complement of the condition at the start of the branch, so
                    // exactly one of the two FC6A-to-other warnings is queued.
                    if (!GlobalFunctions.IsFC6ABrickCutDown(oldPLC.GetPLCType()) && !GlobalFunctions.IsFC6ABookCutDown(oldPLC.GetPLCType()))
                    {
                        // The warning goes into the current message list.
                        IMessageList messageList = MessageHandler.MessageHandler.GetCurrentMessageList();
                        // This is the localised text for converting from a non-cut-down FC6A.
                        string errorMessage = xmlResourceManager.GetMLString("WARNING_MSG_PLC_CONVERSION_FROM_FC6A_TO_OTHERS_1");
                        // The error object carries the text, the ladder editor facility and
                        // WARNING severity.
                        IError error = new Error();
                        // The text set here is the FC6A-to-other warning.
                        error.ErrorMessage = errorMessage;
                        // The entry is filed under the ladder editor facility.
                        error.ModuleType = Facility.Ledder_Editor;
                        // WARNING severity is used for this entry.
                        error.SeverityType = Severity.WARNING;
                        // The warning is queued with false as the second argument.
                        messageList.AddMessage(error, false);
                    }
                }
                else if (GlobalFunctions.IsFC6ABrickCutDown(newPLC.GetPLCType()) || GlobalFunctions.IsFC6ABookCutDown(newPLC.GetPLCType()))
                {
                    // A cut-down target drops all text data and its binary codes. The warning
                    // below is raised only if texts existed.
                    if (((IProgramEditor)mainProgram).TextList.GetNumberOfTexts() > 0)
                    {
                        // The flag is set because texts were removed.
                        isRecipeEditorNodechanged = true;
                        ((IProgramEditor)mainProgram).TextList.ClearAllTexts();
                        ((IProgramEditor)mainProgram).TextList.BinaryCodes.Clear();
                    }
                    // The text-lost warning is queued only when texts were cleared.
                    if (isRecipeEditorNodechanged)
                    {
                        // The warning goes into the current message list.
                        IMessageList messageList = MessageHandler.MessageHandler.GetCurrentMessageList();
                        // This is the localised text-settings-lost message.
                        string sError = xmlResourceManager.GetMLString("WARNING_MSG_TEXT_SETTINGS_LOST_0");
                        // The error object carries the text, WARNING severity, the ladder editor
                        // facility and the main program ID.
                        IError error = new Error();
                        // The text set here is the text-settings-lost warning.
                        error.ErrorMessage = sError;
                        // WARNING severity is used for this entry.
                        error.SeverityType = Severity.WARNING;
                        // The entry is filed under the ladder editor facility.
                        error.ModuleType = Facility.Ledder_Editor;
                        // The main program ID ties the warning to the main program.
                        error.ProgramID = ((IProgramEditor)mainProgram).ID;
                        // The warning is queued with false as the second argument.
                        messageList.AddMessage(error, false);
                    }

                    // The flag is reset after the text warning, so the email step below starts
                    // from false.
                    isRecipeEditorNodechanged = false;
                    // Email Information
                    if (mainProgram.EmailAddressBook.GetNumberOfEmailRecipients() > 0)
                    {
                        // The flag is set because recipients are removed.
                        isRecipeEditorNodechanged = true;
                        // All email recipients are cleared.
                        mainProgram.EmailAddressBook.ClearAllEmailRecipients();
                        // Here, configured email slots are reset only when recipients existed,
                        // because this check is nested inside the recipient count test.
                        if (mainProgram.Emails.IsConfigured.Any(cus => mainProgram.Emails.IsConfigured.Contains(true)))
                        {
                            // The flag is set because configured emails are reset.
                            isRecipeEditorNodechanged = true;
                            // Every index is checked, and only configured slots are reset.
                            for (int i = 0; i < mainProgram.Emails.EmailList.Count; i++)
                            {
                                // Unconfigured slots are left untouched.
                                if (mainProgram.Emails.IsConfigured[i])
                                {
                                    // Each configured slot has its data cleared, its flag and
                                    // attachment marker turned off, and is then replaced with a
                                    // new Email.
                                    mainProgram.Emails.ClearEmailData(i);
                                    // The slot is marked as not configured.
                                    mainProgram.Emails.IsConfigured[i] = false;
                                    // The attachment marker is turned off before the slot is
                                    // replaced.
                                    mainProgram.Emails.EmailList[i].IsEmailHasAttachment = false;
                                    // The slot gets an empty Email object.
                                    mainProgram.Emails.EmailList[i] = new Email();
                                }
                            }
                            // The email editor node is refreshed after the reset.
                            mainForm.ProjectWindow.UpdateEmailEditorNode();
                        }
                    }

                    // This branch runs only when at least one recipe block exists.
                    if (mainProgram.Recipies.Count > 0)
                    {
                        // Added the warning message for blocknumber is not 3 to 64.
                        string errorMessage;
                        // Block numbers to remove are collected first and removed afterwards, so
                        // Recipies is not changed while it is being enumerated.
                        List<int> deleteRecipeList = new List<int>();
                        // Every recipe block is checked against the limit.
                        foreach (IRecipeBlock recipeBlock in mainProgram.Recipies)
                        {
                            // Only blocks 1 and 2 survive. For example, blocks {1, 2, 5, 40} give
                            // deleteRecipeList = [5, 40].
                            if (recipeBlock.BlockNumber > 2)
                            {
                                // The block number is queued for removal.
                                deleteRecipeList.Add(recipeBlock.BlockNumber);
                            }
                        }

                        // The removal warning and the deletions happen only when at least one
                        // block exceeds 2.
                        if (deleteRecipeList.Count > 0)
                        {
                            // The block-number warning is built first.
                            errorMessage = xmlResourceManager.GetMLString("WARNING_MSG_RECIPE_BLOCK_NUMBER_0",
                                "Block Number 3 to 64 are not supported. They have been lost.");
                            // It is then wrapped in the "Recipe Editor: {0}" prefix.
                            errorMessage = string.Format(xmlResourceManager.GetMLString("INFO_WINDOW_WARN_MSG_RECIPE_EDITOR_0",
                                "Recipe Editor: {0}"), errorMessage);

                            // The warning goes into the current message list.
                            IMessageList messageList = MessageHandler.MessageHandler.GetCurrentMessageList();
                            // The error object carries WARNING severity, the text and the ladder
                            // editor facility.
                            IError error = new Error();
                            // WARNING severity is used for this entry.
                            error.SeverityType = Severity.WARNING;
                            // The text set here is the wrapped block-number warning.
                            error.ErrorMessage = errorMessage;
                            // The entry is filed under the ladder editor facility.
                            error.ModuleType = Facility.Ledder_Editor;
                            // The warning is queued with false as the second argument.
                            messageList.AddMessage(error, false);

                            // Each queued block number is removed in turn.
                            foreach (int blockNumber in deleteRecipeList)
                            {
                                // An open editor for a block is closed only when its removal
                                // succeeded.
                                if (mainProgram.RemoveRecipeBlock(blockNumber))
                                {
                                    // Close the Recipe Editor opening blockNumber
                                    RecipeEditor recipeEditor = mainForm.FindRecipeDocument(blockNumber) as RecipeEditor;
                                    // Only an editor found open for this block number is closed.
                                    if (recipeEditor != null)
                                    {
                                        // The recipe editor showing the removed block is closed.
                                        recipeEditor.Close();
                                    }
                                }
                            }

                            // The recipe tree nodes are refreshed once, after all removals.
                            mainForm.ProjectWindow.UpdateRecipeNodes();
                        }

                        // This runs on the blocks left after removal. Each block whose
                        // AccessTarget is 0 or 1 gets a warning naming that destination and is
                        // then switched to 17.
                        foreach (IRecipeBlock recipeBlock in mainProgram.Recipies)
                        {
                            // Only AccessTarget values 0 and 1 lead to a warning and a change.
                            if ((recipeBlock.AccessTarget == 0)
                                || (recipeBlock.AccessTarget == 1))
                            {
                                // This holds the localised name of the destination being replaced.
                                string rs_str = string.Empty;
                                // Value 0 is paired with the "SD memory card" text.
                                if (recipeBlock.AccessTarget == 0)
                                {
                                    // This is the localised name for value 0.
                                    rs_str = xmlResourceManager.GetMLString("EXTERNAL_MEMORY_1", "SD memory card");
                                }
                                else if (recipeBlock.AccessTarget == 1)
                                {
                                    // Value 1 is paired with the "Internal Memory (ROM-User
                                    // program)" text.
                                    rs_str = xmlResourceManager.GetMLString("INTERNAL_MEMORY_0", "Internal Memory (ROM-User program)");
                                }

                                // This is the localised warning text, with a {0} slot for the
                                // destination name.
                                errorMessage = xmlResourceManager.GetMLString("WARNING_MSG_RECIPE_SAVE_DESTINATION_0",
                                    "{0} is not supported as 'Access to' for recipe data. It is changed to Internal Memory (ROM-Range 1).");
                                // The destination name is filled into the warning text.
                                errorMessage = string.Format(errorMessage, rs_str);
                                // This reads the localised "Access to" label.
                                string s = xmlResourceManager.GetMLString("ACCESS_TO_0", "'Access to:");
                                // Colons are stripped from the label. For example, the default
                                // "'Access to:" becomes "'Access to" before it is placed in the
                                // message.
                                s = s.Replace(":", "");
                                // The final text combines the block number, block name, label and
                                // warning, in the order given by the format string.
                                errorMessage = string.Format(xmlResourceManager.GetMLString("INFO_WINDOW_WARN_MSG_RECIPE_EDITOR_1",
                                    "Recipe Editor: ({0} {1}, {2}) {3}"), recipeBlock.BlockNumber, recipeBlock.BlockName, s, errorMessage);

                                // The warning goes into the current message list.
                                IMessageList messageList = MessageHandler.MessageHandler.GetCurrentMessageList();
                                // The error object carries WARNING severity, the text and the
                                // ladder editor facility.
                                IError error = new Error();
                                // WARNING severity is used for this entry.
                                error.SeverityType = Severity.WARNING;
                                // The text set here is the formatted access-target warning.
                                error.ErrorMessage = errorMessage;
                                // The entry is filed under the ladder editor facility.
                                error.ModuleType = Facility.Ledder_Editor;
                                // The warning is queued with false as the second argument.
                                messageList.AddMessage(error, false);

                                // The new value is assigned only after the message is built, so
                                // the warning can still name the old destination.
                                recipeBlock.AccessTarget = 17;
                            }
                        }

                        // The recipe editor dialog is refreshed only when this controller is an
                        // LDRMainController.
                        LDRMainController mainController = this as LDRMainController;
                        if (mainController != null)
                        {
                            // The dialog is refreshed after all recipe changes are done.
                            mainController.RefreshDialogToOnRecipeEditor();
                        }
                    }

                    // Auto-write settings are read from the concrete Ladder type.
                    IAutoWriteSettings autoWrite = ((Ladder)(IProgramEditor)mainProgram).AutoWriteSettings;
                    // A separate flag, whose name differs only in case from the one above, tracks
                    // auto-write losses.
                    bool isRecipeEditorNodeChanged = false;
                    // Each of the four auto-write triggers follows the same rule. If enabled and
                    // either its start or end block is above 2, it is disabled and both numbers
                    // are reset to 1. For example, start 1 and end 4 becomes disabled with 1..1.
                    if (autoWrite.IsPLCPoweredOn)
                    {
                        if ((autoWrite.PlcPoweredStartNo > 2)
                            || (autoWrite.PlcPoweredEndtNo > 2))
                        {
                            // The power-on trigger is turned off.
                            autoWrite.IsPLCPoweredOn = false;
                            // Both of its block numbers are reset to 1.
                            autoWrite.PlcPoweredStartNo = autoWrite.PlcPoweredEndtNo = 1;
                            // The loss is recorded for the warning below.
                            isRecipeEditorNodeChanged = true;
                        }
                    }

                    // The data-error trigger follows the same rule.
                    if (autoWrite.IsDataError)
                    {
                        if ((autoWrite.DataErrorStartNo > 2)
                            || (autoWrite.DataErrorEndNo > 2))
                        {
                            // The data-error trigger is turned off.
                            autoWrite.IsDataError = false;
                            // Both of its block numbers are reset to 1.
                            autoWrite.DataErrorStartNo = autoWrite.DataErrorEndNo = 1;
                            // The loss is recorded.
                            isRecipeEditorNodeChanged = true;
                        }
                    }

                    // The PLC-running trigger follows the same rule.
                    if (autoWrite.IsPLCRunning)
                    {
                        if ((autoWrite.PlcRunningStartNo > 2)
                            || (autoWrite.PlcRunningEndNo > 2))
                        {
                            // The PLC-running trigger is turned off.
                            autoWrite.IsPLCRunning = false;
                            // Both of its block numbers are reset to 1.
                            autoWrite.PlcRunningStartNo = autoWrite.PlcRunningEndNo = 1;
                            // The loss is recorded.
                            isRecipeEditorNodeChanged = true;
                        }
                    }

                    // The user-program download trigger follows the same rule.
                    if (autoWrite.IsUserProgramDWCompleted)
                    {
                        if ((autoWrite.PlcDWStartNo > 2)
                            || (autoWrite.PlcDWEndNo > 2))
                        {
                            // The download trigger is turned off.
                            autoWrite.IsUserProgramDWCompleted = false;
                            // The loss is recorded.
                            isRecipeEditorNodeChanged = true;
                            // Both of its block numbers are reset to 1.
                            autoWrite.PlcDWStartNo = autoWrite.PlcDWEndNo = 1;
                        }
                    }


                    // One warning covers all four triggers, however many were reset.
                    if (isRecipeEditorNodeChanged)
                    {
                        // The auto-write warning text is built first.
                        string message = xmlResourceManager.GetMLString("WARNING_MSG_RECIPE_AUTO_WRITE_SETTINGS_0",
                            "Block Number 3 to 64 are not supported. Some Settings have been lost in Auto Write Settings.");
                        // It is then wrapped in the recipe editor prefix.
                        message = string.Format(xmlResourceManager.GetMLString("INFO_WINDOW_WARN_MSG_RECIPE_EDITOR_0",
                            "Recipe Editor: {0}"), message);

                        // The warning goes into the current message list.
                        IMessageList messageList = MessageHandler.MessageHandler.GetCurrentMessageList();
                        // The error object carries WARNING severity, the text and the ladder
                        // editor facility.
                        IError error = new Error();
                        // WARNING severity is used for this entry.
                        error.SeverityType = Severity.WARNING;
                        // The text set here is the wrapped auto-write warning.
                        error.ErrorMessage = message;
                        // The entry is filed under the ladder editor facility.
                        error.ModuleType = Facility.Ledder_Editor;
                        // The warning is queued with false as the second argument.
                        messageList.AddMessage(error, false);
                    }
                }
                else if ((GlobalFunctions.IsFC6ABrickCutDown(oldPLC.GetPLCType()) || GlobalFunctions.IsFC6ABookCutDown(oldPLC.GetPLCType()))
                    && (!GlobalFunctions.IsFC6ABrickCutDown(newPLC.GetPLCType()) && !GlobalFunctions.IsFC6ABookCutDown(newPLC.GetPLCType())
                    && mainProgram.Recipies.Count > 0))
                {
                    // The refresh happens only when this controller is an LDRMainController.
                    LDRMainController mainController = this as LDRMainController;
                    if (mainController != null)
                    {
                        // The recipe editor dialog is refreshed.
                        mainController.RefreshDialogToOnRecipeEditor();
                    }
                }
            }
            else if (GlobalFunctions.IsFC6A(newPLC.GetPLCType()) && !GlobalFunctions.IsFC6A(oldPLC.GetPLCType()))
            {
                // Text data is cleared here only for cut-down FC6A targets.
                if (GlobalFunctions.IsFC6ABrickCutDown(newPLC.GetPLCType()) || GlobalFunctions.IsFC6ABookCutDown(newPLC.GetPLCType()))
                {
                    // Text File Data
                    if (((IProgramEditor)mainProgram).TextList.GetNumberOfTexts() > 0)
                    {
                        // The flag is set because texts were removed.
                        isRecipeEditorNodechanged = true;
                        ((IProgramEditor)mainProgram).TextList.ClearAllTexts();
                        ((IProgramEditor)mainProgram).TextList.BinaryCodes.Clear();
                    }

                    // The text-lost warning is queued only when texts were cleared.
                    if (isRecipeEditorNodechanged)
                    {
                        // The warning goes into the current message list.
                        IMessageList messageList = MessageHandler.MessageHandler.GetCurrentMessageList();
                        // This is the localised text-settings-lost message.
                        string sError = xmlResourceManager.GetMLString("WARNING_MSG_TEXT_SETTINGS_LOST_0");
                        // The error object carries the text, the ladder editor facility and
                        // WARNING severity.
                        IError error = new Error();
                        // The text set here is the text-settings-lost warning.
                        error.ErrorMessage = sError;
                        // The entry is filed under the ladder editor facility.
                        error.ModuleType = Facility.Ledder_Editor;
                        // WARNING severity is used for this entry.
                        error.SeverityType = Severity.WARNING;
                        // The warning is queued with false as the second argument.
                        messageList.AddMessage(error, false);
                    }
                    // The flag is reset after the text warning.
                    isRecipeEditorNodechanged = false;
                }

                // This branch runs only when the new PLC does not support custom HTML.
                if (!Instance.IsPLCSupportsCustomHTML())
                {
                    // The path is the custom HTML root with a separator ensured, followed by
                    // "user".
                    string uploadFolderPath = GlobalFunctions.AppendDirectorySeparator(
                         GlobalFunctions.CustomHTMLRootFolderPath) + "user";
                    // Nothing is deleted when the folder does not exist.
                    if (System.IO.Directory.Exists(uploadFolderPath))
                    {
                        // Subfolders and files are deleted only when the folder is non-empty. The
                        // folder itself is kept, and one warning is queued.
                        if (System.IO.Directory.GetDirectories(uploadFolderPath).Length > 0 ||
                            System.IO.Directory.GetFiles(uploadFolderPath).Length > 0)
                        {
                            // Every subfolder is listed for deletion.
                            string[] strArrayList = System.IO.Directory.GetDirectories(uploadFolderPath);
                            // Each subfolder is processed in turn.
                            for (int i = 0; i < strArrayList.Length; i++)
                            {
                                // Each subfolder is deleted recursively with all its contents.
                                System.IO.Directory.Delete(strArrayList[i], true);
                            }

                            // The files directly inside the folder are listed next.
                            strArrayList = System.IO.Directory.GetFiles(uploadFolderPath);
                            // Each file is processed in turn.
                            for (int i = 0; i < strArrayList.Length; i++)
                            {
                                // Each file is deleted.
                                System.IO.File.Delete(strArrayList[i]);
                            }

                            // The warning goes into the current message list.
                            IMessageList messageList = MessageHandler.MessageHandler.GetCurrentMessageList();
                            // This is the localised text, with "User Web Page settings have been
                            // lost." as the default.
                            string sError = xmlResourceManager.GetMLString("WARNING_MSG_USER_WEB_PAGE_LOST_0",
                                "User Web Page settings have been lost.");
                            // The error object carries the text, the ladder editor facility and
                            // WARNING severity.
                            IError error = new Error();
                            // The text set here is the web-page-lost warning.
                            error.ErrorMessage = sError;
                            // The entry is filed under the ladder editor facility.
                            error.ModuleType = Facility.Ledder_Editor;
                            // WARNING severity is used for this entry.
                            error.SeverityType = Severity.WARNING;
                            // The warning is queued with false as the second argument.
                            messageList.AddMessage(error, false);

                            // The flag is reset after the warning.
                            isRecipeEditorNodechanged = false;
                        }
                    }
                }
            }

            // Delete the Password data file in the local machine
            DeletePasswordFileOnPLCChange();

            // The message handler is switched to the error list. The info window opens only if
            // that list has entries, and the current list is then cleared so the warnings do not
            // carry over.
            MessageHandler.MessageHandler.SetListType(ListType.ERROR);

            // The info window is shown only when the error list is non-empty.
            if (MessageHandler.MessageHandler.ErrorList.Count > 0)
            {
                // The error messages are shown in the info window.
                mainForm.InfoWindow.ShowErrorMessages(true);
            }
            // The current message list is cleared after it has been shown.
            MessageHandler.MessageHandler.GetCurrentMessageList().Clear();

            // The context menu, cursor and Tag of the page are reset, and the page is repainted
            // for the new PLC.
            mainForm.MainContextMenuBar.SetContextMenuEx(ladderEditorPage, mainForm.ToolBarService.ContextMenu);
            // The page cursor is restored to the default.
            ladderEditorPage.Cursor = Cursors.Default;
            // The page's Tag is cleared.
            ladderEditorPage.Tag = null;
            // The page is repainted.
            ladderEditorPage.Invalidate();

            // Scripts are kept only for FT1A and FC6A targets.
            if (!GlobalFunctions.IsFT1A(newPLC.GetPLCType()) && !GlobalFunctions.IsFC6A(newPLC.GetPLCType()))
            {
                ((IProgramEditor)mainProgram).ScriptTable.GetScriptList.Clear();
            }
            // Texts are kept only for FT1A and the FC6A brick CAN, brick standard and book
            // standard variants. Every other target, including the cut-down ones, has them
            // cleared.
            if (!GlobalFunctions.IsFT1A(newPLC.GetPLCType()) && !GlobalFunctions.IsFC6ABrickCAN(newPLC.GetPLCType())
                && !GlobalFunctions.IsFC6ABrickStandard(newPLC.GetPLCType()) && !GlobalFunctions.IsFC6ABookStandard(newPLC.GetPLCType()))
            {
                ((IProgramEditor)mainProgram).TextList.ClearAllTexts();
            }
            // The status bar is refreshed for the selected PLC.
            mainForm.ToolBarService.RefreshStatusBarForSelectedPLC();

            //Update the helpbuttons fro sequencer program to NOP
            mainForm.SetHelpButtonsForSelectedPLC(newPLC.GetPLCType());
            // The connection and protocol are reset for the new PLC.
            ResetConnectionAndProtocol();
            // The rung info is refreshed.
            mainForm.ToolBarService.SetRungInfo();
            // The column buttons are enabled or disabled for the new PLC.
            mainForm.EnabledisableColumnButton();

            // For an FC6A target, any open document found with ID -2 is closed first. The FC6A
            // module list is then updated and the expansion page and main program page are shown
            // again.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // This looks up the open document with ID -2.
                CommonClasses.LDRDocument expansionModuleEditor = mainForm.FindDocument(-2);
                if (expansionModuleEditor != null)
                {
                    // The document is closed only when one was found.
                    expansionModuleEditor.Close();
                }

                // Only the FC6A_HMI source needs extra work. All other old types fall through
                // unchanged.
                switch (oldPLC.GetPLCType())
                {
                    // This is the only case the switch handles.
                    case EnumPLCTypes.FC6A_HMI:
                        // An HMI source moving to a brick CAN or brick standard target gets its
                        // first module slot set to an FC6A-PH1 HMI module. The HMI module is also
                        // marked as used in the FC6A settings.
                        if (GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType))
                        {
                            // This writes the HMI module into the first slot of the first module
                            // list.
                            mainProgram.FC6AExpansionModulesInfo.FC6AExpansionModuleList[0][0] = new FC6AHMIModule("FC6A-PH1");

                            ((WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A)((IProgramEditor)mainProgram).GetPlc()
                                .GetFunctionAreaSettings()).WriteUsedInfoOfHMIModule(true);
                        }
                        // This ends the HMI case.
                        break;
                }

                // For FC6A PLC, generate the expansion module information for display
                for (int i = 0; i < mainProgram.FC6AExpansionModulesInfo.FC6AExpansionModuleList[0].Count; i++)
                {
                    // Only the first CPU module found is replaced with one built from the new PLC
                    // name, and the break stops further replacements.
                    if (mainProgram.FC6AExpansionModulesInfo.FC6AExpansionModuleList[0][i] is FC6ACPUModule)
                    {
                        // The CPU module is rebuilt from the new PLC name.
                        mainProgram.FC6AExpansionModulesInfo.FC6AExpansionModuleList[0][i] = new FC6ACPUModule(GlobalFunctions.CurrentPLC);
                        // The loop stops after the first replacement.
                        break;
                    }
                }

                // The expansion module page is shown before the main program page.
                ShowFC6AExpansionModulePage();
                // The main program page is shown.
                ShowMainProgramPage();
            }
            else if (GlobalFunctions.IsFC6A(oldPLC.GetPLCType()) && !GlobalFunctions.IsFC6A(newPLC.GetPLCType()))
            {
                // Leaving FC6A drops the FC6A module info and closes the FC6A-only expansion and
                // recipe tabs.
                mainProgram.FC6AExpansionModulesInfo = null;
                // The FC6A expansion module tab is closed.
                CloseNotSupportedFC6AExpansionModulePage();
                // The FC6A recipe tab is closed.
                CloseNotSupportedFC6ARecipeTabPage();
            }
            // The web page editor node is refreshed.
            mainForm.ProjectWindow.UpdateWebPageEditor();

            // All custom HTML files are deleted when the new PLC lacks custom HTML support.
            if (!GlobalFunctions.IsPLCSupportsCustomHTML(newPLC.GetPLCType()))
            {
                // The call passes null.
                DeleteAllCustomHTMLFiles(null);
            }

            // Page files are removed for any non-FC6A target.
            if (!GlobalFunctions.IsFC6A(newPLC.GetPLCType()))
            {
                // The page files are deleted.
                DeletePageFiles();
            }

            // The HTTPS table is cleared only on a move from a PLC with web server SSL/TLS support
            // to one without it.
            if (!GlobalFunctions.IsEnableWebServerSSLTLS(newPLC.GetPLCType())
                && GlobalFunctions.IsEnableWebServerSSLTLS(oldPLC.GetPLCType()))
            {
                // A missing HTTPS table is left alone.
                if (mainProgram.HttpsTableData != null)
                {
                    // The HTTPS table data is cleared.
                    mainProgram.HttpsTableData.Clear();
                }
            }

            ((IProgramEditor)mainProgram).SetIsModifiedForAllPrograms(true);
            #endregion
        }

        #endregion
    }
}
