/*
 * Drives the editor's status bar and right-click menu. It handles the PLC picker and the
 * double-click shortcuts, which route to MainController commands. It shows the rung, line and
 * column readout and rebuilds the ladder and FBD context menus from the current selection.
 * SetRungInfo works out the cursor position and then calls ModifyContextMenu, which inserts each
 * ladder item only when its key is missing and removes it by key when it no longer applies. Quick
 * access toolbar and option settings are copied from the ribbon into WindLDROptionsData and back
 * again. PLC status from monitoring is moved onto the UI thread before the status bar is touched.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Runtime.CompilerServices;
using CommonInterfaces;
using WindLDR;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.WindLDROptions;


using FBCommonInterfaces;
using DevComponents.DotNetBar;

namespace WINDLDR
{
    public partial class ToolBarService 
    {
        #region Event Handlers

        /// <summary>
        /// The sender is either a PLC item in the status bar's selection popup or a Ladder or FBD
        /// child item under one. A change starts only when the resolved target is unchecked; a
        /// checked target goes straight to the status bar and ribbon refresh at the end.
        /// </summary>
        internal void PLCChanged_Event(object sender, EventArgs e)
        {
            string plcName = ((ButtonItem)sender).Text;
            bool isChecked = ((ButtonItem)sender).Checked;
            ButtonItem targetListItem = (ButtonItem)sender;
            // For a Ladder or FBD child, the PLC name comes from the parent item. The child counts
            // as checked only when both it and its parent are checked, so picking the other
            // diagram kind under the current PLC still starts a change.
            if (((ButtonItem)sender).Name == Ladder || ((ButtonItem)sender).Name == FBD)
            {
                plcName = ((ButtonItem)sender).Parent.Text;
                targetListItem = (ButtonItem)((ButtonItem)sender).Parent;
                isChecked = isChecked && targetListItem.Checked;
            }
            if (!isChecked)
            {
                ILadder tempProgram = mainForm.ScreenManager.GetMainProgram();
                FT1AProgramType selectedProgramType = GlobalFunctions.ProgramType;
                // Leaving an FT1A type for a non-FT1A one while FunctionBlockDiagram is set words
                // the confirmation for LadderDiagram. selectedProgramType only shapes the message;
                // the program type actually applied is taken from the clicked item's name below.
                if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) && !GlobalFunctions.IsFT1A(GlobalFunctions.GetEnumPLCTypeFromPLCName(plcName)) && GlobalFunctions.ProgramType == FT1AProgramType.FunctionBlockDiagram)
                    selectedProgramType = FT1AProgramType.LadderDiagram;

                string plcChangemsg = HelperFunctions.GetPLCChangeMessageText(plcName, selectedProgramType);
	                               
                            // Read before the status bar text is overwritten, so the previously
                            // selected item can be unchecked once the change is done.
                            string oldPLC = mainForm.MainStatusBar.Items[PLCSelectionMain].Text;
                
                DialogResult res = MessageBox.Show(plcChangemsg, xmlResourceManager.GetMLString("PLC_CHANGE_0"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // The old PLC type, program, PLC object and program type are all captured before
                // anything changes, because PLCConfigurationChange needs the old values alongside
                // the new globals.
                EnumPLCTypes oldPLCType = GlobalFunctions.PLCType;
                IProgramEditor oProgram = MainController.Instance.GetMainProgram();
                IPlc oPlc = oProgram.GetPlc();
                FT1AProgramType oldProgramType = GlobalFunctions.ProgramType;

                // An FC6A program with part-protected rungs blocks the change whatever the Yes/No
                // answer was. The question has already been shown at this point, and the stop
                // message follows it.
                if (!(GlobalFunctions.PLCType == EnumPLCTypes.FC6A && tempProgram.PartProtectedRung > 0))
                {
                    if (res == DialogResult.Yes)
                    {
                        // IsPlcChanged is raised only while the ribbon strings and ChangePLC run,
                        // and it is lowered before PLCConfigurationChange. The ProgramType and
                        // PLCType globals are set first so both of those calls see the new target.
                        mainForm.IsPlcChanged = true;
                        // Only the FBD child selects function block diagrams; the Ladder child and
                        // a top-level PLC item both select ladder.
                        if (((ButtonItem)sender).Name == FBD)
                            GlobalFunctions.ProgramType = FT1AProgramType.FunctionBlockDiagram;
                        else
                            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;

                        // PLCType is derived from the resolved name, which is the parent's text
                        // for child items, not the child's own text.
                        GlobalFunctions.PLCType = GlobalFunctions.GetEnumPLCTypeFromPLCName(plcName);

                        mainForm.UpdateRibbonMenuStrings();
                        MainController.Instance.ChangePLC();
                        mainForm.IsPlcChanged = false;
                        MainController.Instance.PLCConfigurationChange(oProgram, oPlc, oldPLCType, oldProgramType);                 
                        mainForm.MainStatusBar.Items[PLCSelectionMain].Text = plcName;
                        // Reset the PLC type in the previous controls
                        if (plcName != oldPLC)
                        {
                            
                            // Unchecks the old PLC only when the name differed; re-selecting the
                            // same PLC with another diagram kind keeps its check mark.
                            SetCheckedForButtonItemPLCType(oldPLC, false);
                        }
                        
                        // RefreshCommunicationSettings is an optional delegate, so it is called
                        // only when something has been assigned to it.
                        if (GlobalFunctions.RefreshCommunicationSettings != null)
                            GlobalFunctions.RefreshCommunicationSettings();
                    }
                    ((PopupItem)(ButtonItem)mainForm.MainStatusBar.Items[PLCSelectionMain]).ClosePopup();
                    // Focus goes back to the active document after the popup closes, whether the
                    // user answered Yes or No.
                    if (mainForm.GetActiveDocument() != null)
                        User32.SetFocus(mainForm.GetActiveDocument().Handle);
                }
                else
                {
                    res = MessageBox.Show(xmlResourceManager.GetMLString("PLC_PARTPROTECTED"), xmlResourceManager.GetMLString("WINDLDR_0"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            // Runs on every path, including an already checked target and a blocked change: the
            // program size bar is reset to Initial and the ribbon is redrawn.
            mainForm.SetBarProgramSize(0, MainForm.PROGRAM_SIZE_STATUS.Initial);
            mainForm.ribbonMain.Invalidate();
            mainForm.ribbonMain.Refresh();
        }

        /// <summary>
        /// Acts only outside Edit mode and runs command 5014 through MainController; in Edit mode
        /// the double-click does nothing.
        /// </summary>
        private void RunStatus_DoubleClick(object sender, EventArgs e)
        {
            if (mainForm.EditorMode != EnumEditorMode.Edit)
            {
                MainController.Instance.ExcuteFileMenuCommand(5014, new int[] { });
            }
        }

        /// <summary>
        /// Like the run status handler, this acts only outside Edit mode, here with command 5006.
        /// </summary>
        private void MonitorError_DoubleClick(object sender, EventArgs e)
        {
            if (mainForm.EditorMode != EnumEditorMode.Edit)
            {
                MainController.Instance.ExcuteFileMenuCommand(5006, new int[] { });
            }
        }

        /// <summary>
        /// The reverse of the two handlers above: command 4003 runs only in Edit mode.
        /// </summary>
        private void CommunicationSettings_DoubleClick(object sender, EventArgs e)
        {

            if (mainForm.EditorMode == EnumEditorMode.Edit)
            {
                MainController.Instance.ExcuteFileMenuCommand(4003, new int[] { });
            }
        }

        /// <summary>
        /// Shows the cursor's rung, line and column as 1-based numbers. The line counts the ladder
        /// lines of every uncommented rung above the current one. Example: the cursor is on row 2
        /// of rung index 3, and rungs 0 to 2 have 3 lines, 2 lines (commented) and 4 lines. The
        /// line is 2 + 3 + 4 = 9, shown as 10, and the rung is shown as 4.
        /// </summary>
        public void SetRungInfo()
        {

            int lineNumber=0;
            try
            {
                if (mainForm.GetActiveDocument() is LadderEditorPage)
                {
                    // Only ladder pages have a DiagramID here; for any other document the readout
                    // keeps its last text.
                    int dogramID = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                    IProgram program = mainForm.ScreenManager.GetProgram(dogramID);
                    if (program == null)
                        return;

                    int rungNumber = program.CurrentRungIndex;
                    Point cursorPosition = program.GetCurrentStartPostion();
                    lineNumber = cursorPosition.Y;
                    int columnNumber = cursorPosition.X;
                    // if the cursor position is -1 -1 at first place
                    if (lineNumber == -1)
                    {
                        // A Y of -1 means there is no start position. The line then begins at the
                        // current rung's own line count, just past its last line. The column goes
                        // from -1 to 0, so after the common +1 it shows 1.
                        lineNumber = program.GetRung(rungNumber).GetLadderLines();
                        columnNumber++;
                    }

                    for (int index = 0; index < rungNumber; index++)
                    {
                        if (!program.RungList[index].IsRungCommented())
                            lineNumber = lineNumber + program.GetRung(index).GetLadderLines();
                    }

                    // All three values are 0-based up to here and are made 1-based together.
                    rungNumber = rungNumber + 1;
                    columnNumber = columnNumber + 1;
                    lineNumber = lineNumber + 1;
                    if (program.RungList[program.CurrentRungIndex].IsRungCommented())
                        lineNumber = 0;

                    // The clamp runs after the +1, so the shown column never exceeds the rung's
                    // column count. For example, with 11 columns an X of 11 becomes 12 and is
                    // clamped back to 11.
                    if (columnNumber > program.RungList[program.CurrentRungIndex].GetLadderColumns())
					columnNumber = program.RungList[program.CurrentRungIndex].GetLadderColumns();
			
                    mainForm.MainStatusBar.Items[cursorRungPosition].Text = (string)xmlResourceManager.GetMLString("IDS_Rung") + " " + rungNumber.ToString();
                    mainForm.MainStatusBar.Items[cursorLinePosition].Text = (string)xmlResourceManager.GetMLString("IDS_RungLine") + " " + lineNumber.ToString();
                    mainForm.MainStatusBar.Items[cursorColumnPosition].Text = (string)xmlResourceManager.GetMLString("IDS_RungColumn") + " " + columnNumber.ToString();
                    
                    // The context menu and selection listeners are refreshed only after the
                    // readout text has been set, and only for ladder pages.
                    ModifyContextMenu();
                    OnElementSelectionChange(this, null);
                }
            }
            catch (System.Exception x)
            {
                // Any exception is written to the console only; the status bar items keep whatever
                // text they held before the failure.
                System.Console.WriteLine(x.Message);

            }
        }

        /// <summary>
        /// Mirrors the controller's disable-rung value onto the disableRung item's check mark;
        /// nothing happens when that item is not in the menu.
        /// </summary>
        private void SetDisableMenu()
        {
            if (mainForm.MainContextMenu.SubItems.Contains(disableRung))
            {
                ((ButtonItem)mainForm.MainContextMenu.SubItems[disableRung]).Checked = MainController.Instance.GetDisableRungValue();
            }
        }

        /// <summary>
        /// Outside Edit mode a stop message is shown and the PLC command is not run.
        /// </summary>
        private void PLCSelection_DoubleClick(object sender, EventArgs e)
        {
            if (mainForm.EditorMode != EnumEditorMode.Edit)
            {
                MessageBox.Show("PLC Type can not modified while monitoring.", "Error",MessageBoxButtons.OK,MessageBoxIcon.Stop);
                return;
            }

            // The switch below reads PLCType after command 4001 returns, so the buttons reflect
            // any PLC chosen during that command.
            MainController.Instance.ExcuteFileMenuCommand(4001, new int[] { });
            // FC6A, FC6YA_T12 and the three FT2A types enable both buttons; FT1A enables only ASI
            // master configuration; every other type disables both.
            switch (GlobalFunctions.PLCType)
            {
                case EnumPLCTypes.FC6A:
                case EnumPLCTypes.FC6YA_T12:
                case EnumPLCTypes.FT2A_14:
                case EnumPLCTypes.FT2A_12:
                case EnumPLCTypes.FT2A_10:
                    mainForm.ButtonExDataRegisters.Enabled = true;
                    mainForm.ButtonConfigureASIMaster.Enabled = true;
                    break;
                case EnumPLCTypes.FT1A:
                    mainForm.ButtonExDataRegisters.Enabled = false;
                    mainForm.ButtonConfigureASIMaster.Enabled = true;
                    break;
                default:
                    mainForm.ButtonExDataRegisters.Enabled = false;
                    mainForm.ButtonConfigureASIMaster.Enabled = false;
                    break;
            }
            ModifyContextMenu();

           
        }

        /// <summary>
        /// Adjusts the context menu to the current selection. On ladder pages, items are inserted
        /// by key only when missing and removed when they no longer apply, at positions counted
        /// from the items already at the top. On FBD programs, the existing Divide, Connect,
        /// Partner and Delete items are shown or hidden instead. Exceptions are swallowed, so a
        /// failure partway leaves the earlier changes in place.
        /// </summary>
        public void ModifyContextMenu()
        {

            try
            {
                CommonClasses.LDRDocument activeDocument = MainController.mainForm.GetActiveDocument();
                if (mainForm.GetActiveDocument() is LadderEditorPage)
                {
                    if (mainForm.GetActiveDocument() != null)
                    {
                        int dogramID = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                        IProgram program = (IProgram)mainForm.ScreenManager.GetProgram(dogramID);
                        IRung iRung = program.GetRung(program.CurrentRungIndex);
                        // The rectangle runs from UpperLeft to LowerRight inclusive, hence the +1.
                        // For example, (2,1) to (4,1) gives a width of 3 and a height of 1.
                        List<IRungElement> selectedElementList = iRung.GetSelectedRungElementsList(new Rectangle(iRung.UpperLeft.X, iRung.UpperLeft.Y, iRung.LowerRight.X - iRung.UpperLeft.X + 1, iRung.LowerRight.Y - iRung.UpperLeft.Y + 1));
                        // Edit Coil applies only with no rung range selected and exactly one
                        // selected element that has operands. Single-output up/down types, line
                        // elements, HOLD and EMPTY_COIL are excluded.
                        if (!program.IsSelectionRungList && (selectedElementList.Count == 1 && !IsSingleOutputUPDown(selectedElementList[0].GetCoilType()) && !this.IsLineElement(selectedElementList[0].GetCoilType())
                            && selectedElementList[0].GetCoilType() != (int)CoilType.HOLD && selectedElementList[0].GetCoilType() != (int)CoilType.EMPTY_COIL && selectedElementList[0].GetNoOfOperands() != 0))
                        {
                            if (mainForm.MainContextMenu.SubItems.Count > 0)
                            {
                                if (!mainForm.MainContextMenu.SubItems.Contains("editCoil"))
                                {
                                    Assembly executingAssembly = Assembly.GetExecutingAssembly();
                                    string str = this.xmlResourceManager.GetMLString("EDIT_COIL_0", "&Edit Coil");
                                    ButtonItem buttonItem1 = new ButtonItem("editCoil", str);
                                    buttonItem1.Click += new EventHandler(EditCoil_OnClick);
                                    buttonItem1.Shortcuts.Add(eShortcut.F2);
                                    buttonItem1.Enabled = true;
                                    // Edit Coil always goes to the top of the menu.
                                    mainForm.MainContextMenu.SubItems.Insert(0, (BaseItem)buttonItem1);
                                }
                                mainForm.EnableEditCoil(true);

                                // Cross Reference is offered only for a single-cell selection,
                                // where UpperLeft equals LowerRight. It goes to index 2 when Edit
                                // Rung Comment is present, which places it after both top items;
                                // otherwise it goes to index 1, just under Edit Coil.
                                if (iRung.UpperLeft == iRung.LowerRight)
                                {
                                    if (!mainForm.MainContextMenu.SubItems.Contains("CrossReference"))
                                    {
                                        string text = this.xmlResourceManager.GetMLString("CROSS_REFERENCE_2", "Cross Reference");
                                        ButtonItem button = new ButtonItem("CrossReference", text);
                                        button.Click += new EventHandler(CrossRefernce_OnClick);
                                        button.Enabled = true;
                                        button.Shortcuts.Add(eShortcut.CtrlW);
                                        
                                        if (mainForm.MainContextMenu.SubItems.Contains("Edit Rung Co&mment"))
                                        {
                                            mainForm.MainContextMenu.SubItems.Insert(2, button);
                                        }
                                        else
                                        {
                                            mainForm.MainContextMenu.SubItems.Insert(1, button);
                                        }
                                        
                                    }

                                }
                                else
                                {
                                    if (mainForm.MainContextMenu.SubItems.Contains("CrossReference"))
                                    {
                                        mainForm.MainContextMenu.SubItems.Remove("CrossReference");
                                    }
                                }



                               
                            }



                        }
                        else
                        {
                            // Any other selection removes both Edit Coil and Cross Reference. Edit
                            // Coil is disabled through mainForm even when the menu is empty.
                            if (mainForm.MainContextMenu.SubItems.Count > 0)
                            {
                                if (mainForm.MainContextMenu.SubItems.Contains("editCoil"))
                                {
                                    mainForm.MainContextMenu.SubItems.Remove("editCoil");
                                }
                                if (mainForm.MainContextMenu.SubItems.Contains("CrossReference"))
                                {
                                    mainForm.MainContextMenu.SubItems.Remove("CrossReference");
                                }
                            }
                            mainForm.EnableEditCoil(false);
                        }

                        // With a rung range selected, Edit Rung Comment is offered only when the
                        // range covers a single rung; a multi-rung range removes it.
                        if (program.IsSelectionRungList)
                        {
                            if (program.SelectedEndRungIndex == program.SelectedStartRungIndex)
                            {
                                if ((mainForm.MainContextMenu.SubItems.Contains("Edit Rung Co&mment") == false))
                                {
                                    string text = xmlResourceManager.GetMLString("EDIT_RUNG_COMMENT_0", "Edit Rung Co&mment");
                                    ButtonItem button = new ButtonItem("Edit Rung Co&mment", text);
                                    button.Click += new EventHandler(EditRungComment_OnClick);
                                    button.Shortcuts.Add(eShortcut.CtrlK);
                                    button.Enabled = true;
                                    mainForm.MainContextMenu.SubItems.Insert(0, button);
                                }
                                mainForm.EnableDisableEditRungComment(true);
                            }
                            else
                            {
                                if (mainForm.MainContextMenu.SubItems.Contains("Edit Rung Co&mment"))
                                {
                                    mainForm.MainContextMenu.SubItems.Remove("Edit Rung Co&mment");
                                    mainForm.EnableDisableEditRungComment(false);
                                }
                            }
                        }
                        else
                        {
                            // Without a range, the item is inserted at the top if missing.
                            // EnableDisableEditRungComment(true) is called only when the item is
                            // newly added here.
                            if ((mainForm.MainContextMenu.SubItems.Contains("Edit Rung Co&mment") == false))
                            {
                                // insert only once.
                                string text = xmlResourceManager.GetMLString("EDIT_RUNG_COMMENT_0", "Edit Rung Co&mment");
                                ButtonItem button = new ButtonItem("Edit Rung Co&mment", text);
                                button.Click += new EventHandler(EditRungComment_OnClick);
                                button.Shortcuts.Add(eShortcut.CtrlK);
                                button.Enabled = true;
                                mainForm.MainContextMenu.SubItems.Insert(0, button);
                                mainForm.EnableDisableEditRungComment(true);
                            }
                        }
                        // Join and split follow the program's checks for the current position; the
                        // helper ignores either key if it is absent.
                        this.EnableDisableContextMenuItem("joinRung", program.IsValidJoinPosition());
                        this.EnableDisableContextMenuItem("splitRung", program.IsValidSplitPosition());

                        // The macro items appear only when the PLC type supports user-defined
                        // macros and the first selected element is a USER_DEFINED_MACRO. They are
                        // inserted at fixed positions 3 and 4.
                        if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType) && selectedElementList.Count > 0 && selectedElementList[0].GetCoilType() == (int)CoilType.USER_DEFINED_MACRO)
                        {
                            if (!mainForm.MainContextMenu.SubItems.Contains("DispUserDefinedMacro"))
                            {
                                string str = xmlResourceManager.GetMLString("CONTEXT_SHOW_USER_DEFINED_MACO_0", "Sho&w User-defined Macro");
                                ButtonItem buttonItem1 = new ButtonItem("DispUserDefinedMacro", str);
                                buttonItem1.Click += new EventHandler(DispUserDefinedMacro_Click);
                                buttonItem1.Enabled = true;
                                buttonItem1.Shortcuts.Add(eShortcut.CtrlU);
                                mainForm.MainContextMenu.SubItems.Insert(3, buttonItem1);
                            }
                            if (!mainForm.MainContextMenu.SubItems.Contains("UserDefinedMacroOfArgList"))
                            {
                                string str = xmlResourceManager.GetMLString("CONTEXT_USER_DEFINED_MACRO_LIST_0", "User-Defined Obmelio&ro Allocation of Arguments List");
                                ButtonItem buttonItem2 = new ButtonItem("UserDefinedMacroOfArgList", str);
                                buttonItem2.Click += new EventHandler(UserDefinedMacroOfArgList_Click);
                                buttonItem2.Enabled = true;
                                buttonItem2.Shortcuts.Add(eShortcut.CtrlL);
                                mainForm.MainContextMenu.SubItems.Insert(4, buttonItem2);
                            }
                        }
                        else
                        {
                            if (mainForm.MainContextMenu.SubItems.Contains("DispUserDefinedMacro"))
                                mainForm.MainContextMenu.SubItems.Remove("DispUserDefinedMacro");
                            if (mainForm.MainContextMenu.SubItems.Contains("UserDefinedMacroOfArgList"))
                                mainForm.MainContextMenu.SubItems.Remove("UserDefinedMacroOfArgList");
                        }
                    }
                }
                else if (GlobalFunctions.IsFBDProgram())
                {
                    // The FBD branch works from the selected entity of the active diagram and the
                    // main circuit diagram, which is used to look up blocks by allocation number.
                    IFBEntityView selectedFBEntity = (IFBEntityView)mainForm.FBDScreenManager.GetSelectedCircuitElement(mainForm.GetActiveDocument().DiagramID);
                    ICircuitDiagram circuitDaigram = mainForm.FBDScreenManager.GetMainCircuitDaigram();
                    bool bWireSelected = (selectedFBEntity != null && selectedFBEntity.DrawEntity is FBCommonInterfaces.IWire) ? true : false;
                    if (selectedFBEntity != null && selectedFBEntity.DrawEntity is FBCommonInterfaces.IWire)
                    {
						// A wire counts as existing and valid when both its source and its end
						// connectors have connected wires; Partner is shown only when that is not
						// the case.
						bool IsTempExistingWireValid = ((FBCommonInterfaces.IWire)selectedFBEntity.DrawEntity).SourceConnector.ConnectedWireList.Count > 0
                            && ((FBCommonInterfaces.IWire)selectedFBEntity.DrawEntity).EndConnector.ConnectedWireList.Count > 0 ? true : false;
                        // Block types are looked up through each connector's
                        // ParentFBAllocationNum. Connect is shown when the wire leaves a
                        // FinishBlock or enters a StartBlock, and Divide is shown for any other
                        // wire.
                        bool isSourceFinishBlock = ((FBCommonInterfaces.IFBEntity)circuitDaigram.GetFunctionBlockForDeviceAddress(((FBCommonInterfaces.IWire)selectedFBEntity.DrawEntity).SourceConnector.ParentFBAllocationNum)).FunctionBlockType
                            == global::FBD.CommonEnumerations.FBType.FinishBlock;
                        bool isEndStartBlock = ((FBCommonInterfaces.IFBEntity)circuitDaigram.GetFunctionBlockForDeviceAddress(((FBCommonInterfaces.IWire)selectedFBEntity.DrawEntity).EndConnector.ParentFBAllocationNum)).FunctionBlockType
                            == global::FBD.CommonEnumerations.FBType.StartBlock;
                        mainForm.MainContextMenu.SubItems["Divide"].Visible = bWireSelected && !(isSourceFinishBlock | isEndStartBlock);
                        mainForm.MainContextMenu.SubItems["Connect"].Visible = isSourceFinishBlock | isEndStartBlock;
                        mainForm.MainContextMenu.SubItems["Partner"].Visible = !IsTempExistingWireValid;

                        mainForm.MainContextMenu.SubItems["Delete"].Visible = bWireSelected;
                    }
                    else
                    {
                        // functionBlockSelected is true only for a StartBlock or a FinishBlock,
                        // and each side of the test checks for a null selection first.
                        bool functionBlockSelected = (selectedFBEntity != null && ((FBCommonInterfaces.IFBEntity)selectedFBEntity.DrawEntity as IFunctionBlock).FunctionBlockType.Equals
                            (global::FBD.CommonEnumerations.FBType.StartBlock) || (selectedFBEntity != null && ((FBCommonInterfaces.IFBEntity)
                            selectedFBEntity.DrawEntity as IFunctionBlock).FunctionBlockType.Equals
                                (global::FBD.CommonEnumerations.FBType.FinishBlock))) ? true : false;
                        // bWireSelected is false in this branch because the wire case took the
                        // other branch, so Divide is hidden and Delete follows
                        // functionBlockSelected alone.
                        mainForm.MainContextMenu.SubItems["Divide"].Visible = bWireSelected;
                        mainForm.MainContextMenu.SubItems["Connect"].Visible = functionBlockSelected;
                        mainForm.MainContextMenu.SubItems["Partner"].Visible = functionBlockSelected;

                        mainForm.MainContextMenu.SubItems["Delete"].Visible = bWireSelected || functionBlockSelected;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true only for the two coil type codes listed; ModifyContextMenu uses it to keep
        /// Edit Coil off those elements.
        /// </summary>
        private bool IsSingleOutputUPDown(int coilType)
        {
            switch (coilType)
            {
                case 0x3F4:
                case 0x3F5:

                    return true;
                default:

                    return false;
            }
        }

        /// <summary>
        /// True for the horizontal, vertical, double-line, arrow and centre-line coil types listed;
        /// these cells never get Edit Coil.
        /// </summary>
        private bool IsLineElement(int coilType)
        {
            switch (coilType)
            {
                case (int)CoilType.HORIZONTAL_EMPTY_LINE:
                case (int)CoilType.LEFT_VERTICAL_LINE:
                case (int)CoilType.UPPER_LINE_FOR_RIGHT_DOUBLE_LINE:
                case (int)CoilType.LOWER_LINE_FOR_RIGHT_DOUBLE_LINE:
                case (int)CoilType.UPPER_ARROW_DOWN:
                case (int)CoilType.LOWER_ARROW_DOWN:
                case (int)CoilType.UPPER_ARROW_UP:
                case (int)CoilType.LOWER_ARROW_UP:
                case (int)CoilType.RIGHT_VERTICAL_LINE:
                case (int)CoilType.CENTER_VERTICAL_LINE:
                case (int)CoilType.CENTER_VERTICAL_WITH_ASTERISK:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Keys the menu lacks are ignored, so callers may pass keys for items that are currently
        /// removed.
        /// </summary>
        public void EnableDisableContextMenuItem(string key, bool enableFlag)
        {
            if (ContextMenu.SubItems.Contains(key))
            {
                ContextMenu.SubItems[key].Enabled = enableFlag;
            }
        }

        /// <summary>
        /// Returns false for an absent key, the same as for a disabled item.
        /// </summary>
        public bool IsContextMenuItemEnabled(string key)
        {
            return ContextMenu.SubItems.Contains(key) && ContextMenu.SubItems[key].Enabled;
        }

        /// <summary>
        /// Like the enable helper, this does nothing when the key is absent; the item is cast to
        /// ButtonItem to reach Checked.
        /// </summary>
        public void CheckUncheckContextMenuItem(string key, bool checkedFlag)
        {
            if (ContextMenu.SubItems.Contains(key))
            {
                ((ButtonItem)ContextMenu.SubItems[key]).Checked = checkedFlag;
            }
        }

        #endregion

        #region Private Methods


        /// <summary>
        /// Sets the Help item's text. With no range and at most one element selected, it uses
        /// IDS_HELP_ON for the selected element, or for the vertical line at the cursor when
        /// nothing is selected, and otherwise plain IDS_HELP. FBD programs and multi-element
        /// selections leave the Help text as it was.
        /// </summary>
        private void UpdateHelpOn()
        {
            string helpOn = xmlResourceManager.GetMLString("IDS_HELP");
            if (!GlobalFunctions.IsFBDProgram())
            {
                // The diagram ID is -1 when the active document is not a ladder page.
                int diagramID = mainForm.GetActiveDocument() is LadderEditorPage ? ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID : -1;
                ILadder program = mainForm.ScreenManager.GetMainProgram();

                IRung rung = program.GetRung(program.CurrentRungIndex);
                List<IRungElement> selectedElementList = rung.GetSelectedRungElementsList(new Rectangle(rung.UpperLeft.X, rung.UpperLeft.Y, rung.LowerRight.X - rung.UpperLeft.X + 1, rung.LowerRight.Y - rung.UpperLeft.Y + 1));
                if (!program.IsSelectionRungList && selectedElementList.Count <= 1)
                {

                    IRungElement currentElement = mainForm.ScreenManager.GetSelectedRungElement(diagramID);
                    currentElement = currentElement == null ? rung.GetVerticalLineAt(program.GetCurrentStartPostion()) : currentElement;
                    if (currentElement != null)
                    {
                        helpOn = xmlResourceManager.GetMLString("IDS_HELP_ON");
                        int coilType = currentElement.GetCoilType();
                        // Right and centre vertical lines and rung comments have no element help,
                        // so they keep the plain IDS_HELP text.
                        if (coilType == (int)CoilType.RIGHT_VERTICAL_LINE || coilType == (int)CoilType.CENTER_VERTICAL_LINE || coilType == (int)CoilType.RUNG_COMMENT)
                        {
                            helpOn = xmlResourceManager.GetMLString("IDS_HELP");
                        }
                        else
                        {
                            // The localized IDS_HELP_ON text is used as a format string, with the
                            // element's symbol name as its first argument.
                            helpOn = string.Format(helpOn, currentElement.GetSymbolName());
                        }
                    }

                    ButtonItem mainContextMenu = ContextMenu;
                    if (mainContextMenu.SubItems.Contains("Help"))
                    {
                        mainContextMenu.SubItems["Help"].Text = helpOn;
                    }
                }
            }

        }

        private void HelpOn_Click(object sender, EventArgs e)
        {
            // Help is resolved by the controller from its own idea of the selected rung element,
            // not from the menu text.
            MainController.Instance.GetHelpOnSelectedRungElement();
        }


        /// <summary>
        /// Puts CurrentPLC into the status bar, swapping in display names for FT2A Touch and FT1J.
        /// It then unchecks every PLC in the selection menu and checks only CurrentPLC, by its
        /// internal name rather than the display name.
        /// </summary>
        public void RefreshStatusBarForSelectedPLC()
        {
            
            mainForm.MainStatusBar.Items[PLCSelectionMain].Text = GlobalFunctions.CurrentPLC;
            if (mainForm.MainStatusBar.Items[PLCSelectionMain].Text == "FT2A Touch")
            {
                (mainForm.MainStatusBar.Items[PLCSelectionMain]).Text = PLCNames.GetDifferentDisplayNames("FT2A Touch");
            }
            else if (mainForm.MainStatusBar.Items[PLCSelectionMain].Text == "FT1J")
            {
                mainForm.MainStatusBar.Items[PLCSelectionMain].Text = PLCNames.GetDifferentDisplayNames("FT1J");
            }
            
            GetPLCListFromPLCSelectionMenu().ForEach(plcName =>
            {
                SetCheckedForButtonItemPLCType(plcName, false);
            });
            SetCheckedForButtonItemPLCType(GlobalFunctions.CurrentPLC, true);
        }

        /// <summary>
        /// Builds the quick access toolbar layout string: "1" when it goes below the ribbon or "0"
        /// when above, then a comma and the name of each selected item. For example, below the
        /// ribbon with keys btnSave||Save and btnOpen||Open, the string is "1,btnSave,btnOpen".
        /// </summary>
        public void ApplyModifiedWindLDROptions()
        {
            WindLDROptionsData wldrd = WindLDROptionsData.Instance;
            string qatLayout = string.Empty;

            if (wldrd.PlaceQATBelowRibbon)
                qatLayout = "1";
            else
                qatLayout = "0";
            foreach (KeyValuePair<string, Bitmap> keyValue in wldrd.SelectedQATItems)
            {
                // The item name is the part of the key before the last "||"; keys are built as
                // name||text by SetCurrentQATStateToWindLDROptions.
                qatLayout += ("," + keyValue.Key.Substring(0, keyValue.Key.LastIndexOf("||")));
            }

            // The ribbon gets the layout after it passes through CheckQATLayout, while
            // SetQuickAccessbarButtons gets the string as built.
            mainForm.MainRibbon.QatLayout = CheckQATLayout(qatLayout);
            mainForm.AssignKeyTipsToQATItems();
            mainForm.SetQuickAccessbarButtons(qatLayout);

            // Tooltips are reapplied only when the style changed or the language changed;
            // CurrentScreenTipStyle records the style last applied.
            if (CurrentScreenTipStyle != wldrd.ScreenTipStyle || wldrd.IsLanguageChanged)
            {
                CurrentScreenTipStyle = wldrd.ScreenTipStyle;
                ApplySuperToolTipToRibbonControls(wldrd.ScreenTipStyle);
            }

            if (mainForm.GetActiveDocument() != null)
            {

                // Only ladder pages and FBD pages get the new background colour; other document
                // kinds are left unchanged.
                if (mainForm.GetActiveDocument() is LadderEditorPage)
                    ((LadderEditorPage)mainForm.GetActiveDocument()).BackColor = GlobalObjects.BackgroundColor;
                else if (mainForm.GetActiveDocument() is FBDScreenManager.FunctionalBlockDiagram)
                    ((FBDScreenManager.FunctionalBlockDiagram)mainForm.GetActiveDocument()).BackColor = GlobalObjects.BackgroundColor;
            }
            // The project window's colour scheme is skipped when WNVManager reports IsWNV4.
            if (mainForm.ProjectWindow != null && !WindOINV3.WNVManager.Default.IsWNV4)
                mainForm.ProjectWindow.ApplyColorScheme();

            if (mainForm.InfoWindow != null)
                mainForm.InfoWindow.ApplyColorScheme();

            // A language change takes effect only after a restart. The flag is cleared after the
            // notice so it is shown once for each change.
            if (wldrd.IsLanguageChanged)
            {
                XMLResourceManager resourceManager = XMLResourceManager.Default;
                string langChangeTitle = resourceManager.GetMLString("IDS_LANGUAGE_CHANGE_TITLE", "WindLDR Options");               
                MessageBox.Show(resourceManager.GetMLString("IDS_LANGUAGE_CHANGE_MESSAGE", "The new language setting is applied when WindLDR is restarted."),
                    langChangeTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                wldrd.IsLanguageChanged = false;
            }             
        }

        /// <summary>
        /// Monitoring hands the PLC status it read on each cycle (on its own thread): the status
        /// bar shows RUN or STOP from the run state read, the last general error code in four hex digits,
        /// and enables the timer/counter item when preset changes are pending.
        /// </summary>
        public void SetPLCStatusData(object plcStatus, object networkConnectionSetting)
        {
            // Anything that is not IPLCStatusData is dropped before the thread check, so nothing
            // is queued for it.
            WindLDR.CommonInterfaces.MonitorSimulationManager.IPLCStatusData statusData = plcStatus as WindLDR.CommonInterfaces.MonitorSimulationManager.IPLCStatusData;
            if (statusData == null)
            {
                return;
            }
            if (mainForm.InvokeRequired)
            {
                // BeginInvoke re-enters this same method on the UI thread without waiting for it,
                // and the call returns at once.
                mainForm.BeginInvoke(new Action(() => SetPLCStatusData(plcStatus, networkConnectionSetting)));
                return;
            }
            mainForm.MainStatusBar.Items[runStopStatus].Text = statusData.PreviousRunStopState == (byte)EnumPLCState.Run ? "RUN" : "STOP";
            // The error code is shown as four uppercase hex digits, for example 26 becomes "001A".
            mainForm.MainStatusBar.Items[PLCGeneralError].Text = statusData.PreviousErrorCode.ToString("X4");
            // Any nonzero change state enables the item; zero disables it.
            mainForm.MainStatusBar.Items[timerCounterChangeStatus].Enabled = statusData.PreviousTimCntChangeState != 0;
        }

        /// <summary>
        /// Hands the quick access toolbar as it stands (its items, and whether it sits below the
        /// ribbon) to the options data that the options dialog shows; ApplyModifiedWindLDROptions
        /// writes it back the same way.
        /// </summary>
        public void SetCurrentQATStateToWindLDROptions()
        {
            WindLDROptionsData wldrd = WindLDROptionsData.Instance;
            string qatLayout = mainForm.MainRibbon.QatLayout;
            // A layout beginning with "1" means below the ribbon; an empty layout means above.
            wldrd.PlaceQATBelowRibbon = !string.IsNullOrEmpty(qatLayout) && qatLayout.StartsWith("1");
            wldrd.SelectedQATItems.Clear();
            string[] layoutNames = qatLayout.Split(',');
            // layoutNames[0] is the placement flag, so the item search below starts at index 1 to
            // skip it.
            foreach (BaseItem item in mainForm.MainRibbon.QuickToolbarItems)
            {
                // Only the items the layout names (not the application button, the customize item or the caption's).
                if (Array.IndexOf(layoutNames, item.Name, 1) < 0)
                    continue;
                ButtonItem button = item as ButtonItem;
                // The image is copied into a new Bitmap so the options data holds its own copy;
                // the value is null for items that are not ButtonItems or that have no image.
                wldrd.SelectedQATItems[item.Name + "||" + item.Text] = (button != null && button.Image != null) ? new Bitmap(button.Image) : null;
            }
        }

        /// <summary>
        /// Hands the quick access toolbar's default items to the options data, keyed as
        /// SetCurrentQATStateToWindLDROptions keys the current ones.
        /// </summary>
        public void SetDefaultQATStateToWindLDROptions(List<BaseItem> defaultQATItems)
        {
            WindLDROptionsData wldrd = WindLDROptionsData.Instance;
            // Cleared first so repeated calls don't leave keys from an earlier set of defaults.
            wldrd.DefaultQATItems.Clear();
            foreach (BaseItem item in defaultQATItems)
            {
                ButtonItem button = item as ButtonItem;
                // Uses the same name||text key form as the current items, so
                // ApplyModifiedWindLDROptions can split both the same way.
                wldrd.DefaultQATItems[item.Name + "||" + item.Text] = (button != null && button.Image != null) ? new Bitmap(button.Image) : null;
            }
        }

        /// <summary>
        /// Hands the theme colour, screen tip style and default save folder read from the ini file
        /// to the options data that the options dialog shows.
        /// </summary>
        public void SetCustomizationDataForWindLDROptions(string themeColor, string screenTipStyle, string defaultSaveLocation)
        {
            // The three values are stored as given, with no checks, for the options dialog to
            // read.
            WindLDROptionsData wldrd = WindLDROptionsData.Instance;
            wldrd.ThemeColor = themeColor;
            wldrd.ScreenTipStyle = screenTipStyle;
            wldrd.DefaultFileLocation = defaultSaveLocation;
        }

        private void EditRungComment_OnClick(object sender, EventArgs e)
        {
            // Acts only on ladder pages; other documents ignore the click.
            if (mainForm.GetActiveDocument() is LadderEditorPage)
            {
                LadderEditorPage oLadderPage = (LadderEditorPage)mainForm.GetActiveDocument();
                if (oLadderPage != null)
                {
                    int dogramID = oLadderPage.DiagramID;
                    IProgram program = mainForm.ScreenManager.GetProgram(dogramID);

                    // The dialog opens for the program's current rung, not the rung under the
                    // mouse.
                    MainController.Instance.ShowRungCommentDialog(program.CurrentRungIndex);
                }
            }
        }

        private void CrossRefernce_OnClick(object sender, EventArgs e)
        {
            // IsCrossRefWindowVisible is cleared before command 3009 runs, so the command starts
            // from the not-visible state.
            mainForm.IsCrossRefWindowVisible = false;
            MainController.Instance.ExcuteFileMenuCommand(3009, new int[] { });
        }

        #endregion
    }
}
