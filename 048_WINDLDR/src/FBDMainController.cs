/*
 * Runs the function block diagram (FBD) editor. It builds the main-diagram document, connects that
 * document's events to the main form, and keeps the property sheet, the undo/redo buttons, the
 * arrange command and the cross reference in step with the current selection. Property-sheet edits
 * come back through objPropertyHandler events. Those handlers rewire blocks by deleting and
 * re-adding wires, auto-insert terminal blocks for typed addresses, swap a block for one of
 * another type, and record undo entries on the main circuit. Conversion writes the diagram into a
 * .cod file through a code-file object and LadderSerialiser. Saving, opening a code file, verify
 * and print all work on the same main circuit held by FBDScreenManager. OnNewProgram needs symbol
 * table -1 in place first, because the canvas reads it while the document is built.
 */
using System;
using WindLDROptions = WindLDR.Globals.WindLDROptions;

namespace WINDLDR
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using CommonClasses;
    using CommonClasses.DataClasses.ErrorLogHandler;
    using CommonInterfaces;
    using FBCommonInterfaces;
    using FBDDataClasses;
    using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
    using FBDPropertySheetManager;
    using FBDPropertySheetManager.GridProperties;
    using FBDPropertySheetManager.PropertyClassess;
    using FBDScreenManager;
    using Globals.FBD;
    using WindLDR.CommonExceptions;
    using WindLDR.CommonInterfaces.DialogManager;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.CommonInterfaces.Serialization;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.DataClasses.Online;
    using WindLDR.DataClasses.PLCs;
    using WindLDR.DialogManager;
    using WindLDR.GlobalPropertySheetManager;
    using WindLDR.GlobalPropertySheetManager.PropertyClassess;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.INIFileHandler;
    using WindLDR.Globals.Structures;
    using WindLDR.MessageHandler;
    using WindLDR.ScriptManager.Enums;
    using WindLDR.ScriptManager.Interfaces;
    using WindLDR.Serialization;
    using WindLDR.TagManager;
    using WindOINV4.TagManager;

    internal class FBDMainController : MainController
    {
        /// <summary>
        /// Prefixes of property-sheet property names. The part after the underscore is a connector
        /// number, as in Input_2. UpdateFunctionBlockWireConnections and
        /// objPropertyHandler_OnDrawingEntityUpdation split the name on '_' to pick the input to
        /// rewire.
        /// </summary>
        const string Output = "Output_";
        const string Input = "Input_";
        /// <summary>
        /// For a BlockNumber_ property, the old block for the undo entry is found from the typed
        /// value through the symbol table. For any other property it is found from the edited
        /// block's own allocation number.
        /// </summary>
        const string BlockNumber = "BlockNumber_";

        private List<IFBEntity> FBTypeChangeWirelist = new List<IFBEntity>();

        /// <summary>
        /// On New Program
        /// </summary>
        /// <param name="createNewInstance"></param>
        /// <param name="program"></param>
        /// <param name="oldProgramTemporaryFolderPath"></param>
        /// <param name="isFileNew"></param>
        public override void OnNewProgram(bool createNewInstance, IProgramEditor program, string oldProgramTemporaryFolderPath, params bool[] isFileNew)
        {
            // Forwards with an empty project name. With an empty name, the step in the other
            // overload that builds a .pjw FilePath from the project name does not run, so the path
            // chosen by CreateCircuitDiagramCanvas stays. When createNewInstance is true,
            // isFileNew must hold at least one element, because its first entry is read.
            OnNewProgram(createNewInstance, string.Empty, program, oldProgramTemporaryFolderPath, isFileNew);
        }

        /// <summary>
        /// Creates or reopens the FBD main program. It builds the document with
        /// CreateCircuitDiagramCanvas, closes the other documents and shows the new tab. It then
        /// sets up the status bar, toolbars, toolbox, file-new flag, backup timer, scripts, comment
        /// download settings and property sheet against the main circuit diagram. createNewInstance
        /// true means a fresh project: new symbol table -1, default file name, workspace shown.
        /// false means a program that is already built, such as the one OpenFBDCodeFile reads.
        /// isNewFile[0] is read only when createNewInstance is true.
        /// </summary>
        public void OnNewProgram(bool createNewInstance, string projectFileName, IProgramEditor program, string oldProgramTemporaryFolderPath, bool[] isNewFile)
        {
            mainForm.ActiveProgramEditor = FT1AProgramType.FunctionBlockDiagram;
            // Builds the document and, for a new instance, replaces symbol table -1. The document
            // exists before CloseAllDocuments runs, so the old documents are closed after the new
            // one is made but before it is shown.
            FunctionalBlockDiagram blockDiagram = CreateCircuitDiagramCanvas(createNewInstance, program, oldProgramTemporaryFolderPath);
            if (program != null && string.IsNullOrEmpty(program.FileName))
            {
                projectFileName = program.FileName;
            }

            mainForm.CloseAllDocuments();

            if (!string.IsNullOrEmpty(projectFileName))
            {
                // Example: projectFileName dir\Proj.cod gives the FilePath dir\Proj.pjw. That path
                // also becomes the document's caption text.
                blockDiagram.FilePath = Path.GetDirectoryName(projectFileName) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(projectFileName) + ".pjw";
                blockDiagram.Text = blockDiagram.FilePath;
            }

            // Reopening a program keeps its function-area settings across the PLC reset, through
            // SetFunctionAreaSettings. A new instance only sets the main circuit's PLC to the
            // current PLC type.
            if (!createNewInstance)
            {
                SetFunctionAreaSettings(program);
            }
            else
            {
                ((IProgramEditor)mainForm.FBDScreenManager.GetMainCircuitDaigram()).SetPlc(GlobalFunctions.PLCType);                
            }

            if (blockDiagram != null)
            {
                // The chained assignment gives the main form and the document the same PLC type.
                // The document's PLC name comes from GlobalFunctions.CurrentPLC.
                mainForm.CurrentPLC = blockDiagram.PLCType = GlobalFunctions.PLCType;
                blockDiagram.PLCName = GlobalFunctions.CurrentPLC;
                mainForm.ShowTabPage(blockDiagram);
                mainForm.MainContextMenuBar.SetContextMenuEx(blockDiagram, mainForm.ToolBarService.ContextMenu);

                // From here on, program is the main circuit diagram held by the screen manager,
                // not the argument. All settings below therefore go to the diagram that the
                // document shows.
                program = mainForm.FBDScreenManager.GetMainCircuitDaigram();
                mainForm.InfoWindow.ShowErrorMessages(false);

                if (createNewInstance)
                {
                    // When isNewFile[0] is true, the two blocks below raise nextDocumentNumber by
                    // two in total.
                    SetFileSettingForNewProject(blockDiagram, oldProgramTemporaryFolderPath, program);

                    if (isNewFile[0])
                    {
                        nextDocumentNumber++;
                    }

                    if (isNewFile[0])
                    {
                        nextDocumentNumber++;
                    }
                }

                // In the status bar, the PLC selection button stays usable while the column, line
                // and rung position labels are disabled for this editor.
                mainForm.SetStatusBarContextMenu(true);
                mainForm.SetMainStatusBarItemEnableDisable("btnStbrPLCSelection", true);
                mainForm.SetMainStatusBarItemEnableDisable("lblStbrColumnPosition", false);
                mainForm.SetMainStatusBarItemEnableDisable("lblStbrLinePosition", false);
                mainForm.SetMainStatusBarItemEnableDisable("lblStbrRungPosition", false);

                ToolBarService toolBarService = ToolBarService.Instance;

                // The status bar and instruction toolbar are refreshed for
                // GlobalFunctions.CurrentPLC, the same PLC name given to the document above.
                toolBarService.RefreshStatusBarForSelectedPLC();
                toolBarService.RegisterInstructionToolBar(GlobalFunctions.CurrentPLC, false);

                mainForm.SetHelpButtonsForSelectedPLC(GlobalFunctions.PLCType);
                mainForm.InitMainFormForWCF();
                mainForm.EnableMenus(true);
                mainForm.EnableDisablePasteButton(true);
                mainForm.EnableDisableArrange(false);
                SetToolBarDisplay(createNewInstance);
                // The instruction toolbox lists the function blocks of the PLC, as ShowMainCircuitDiagram has it do.
                mainForm.InstructionToolboxWindow.LoadFbdInstructionsInTreeView(false);

                //Auto save command should be enabled only for new FBD Project
                if (createNewInstance && isNewFile[0])
                {
                    program.IsFileNew = true;
                }
                else
                {
                    program.IsFileNew = false;
                }

                // The backup timer starts only when automatic file save is switched on in the
                // options.
                if (WindLDROptions.WindLDROptionsData.Instance.AutomaticFileSave)
                {
                    SetBackupTimer();
                }


                if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {
                    // The script service is created once and kept on the main form. Later calls,
                    // including the one in OpenFBDCodeFile, reuse it and only create the script
                    // folder for the program.
                    if (mainForm.ScriptService == null)
                    {
                        INIFile iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
                        mainForm.ScriptService = ScriptService.Instance;
                        mainForm.ScriptService.PrepareScriptManager(iniFile.ReadValue("Display", "ScriptFunctionList", true));
                    }
                    CreateScriptFolder(program);
                }

                // Only these slot indexes are set here. Each takes the value
                // GetCommentDownloadSettings returns for its key and the 1 or 0 passed with it.
                // The overall download flag is set the same way on the next lines.
                program.SetCommentDownloadSetting(0, GetCommentDownloadSettings("Comment Download TagsComments", 1));
                program.SetCommentDownloadSetting(1, GetCommentDownloadSettings("Comment Download_Exclude_SDR_SIR", 0));
                program.SetCommentDownloadSetting(3, GetCommentDownloadSettings("Comment Download CustomMonitors", 0));
                program.SetCommentDownloadSetting(4, GetCommentDownloadSettings("Comment Download FileName", 0));
                program.SetCommentDownloadSetting(7, GetCommentDownloadSettings("Comment Download RemoteHostList", 1));
                program.SetCommentDownloadSetting(9, GetCommentDownloadSettings("Comment Download Text", 1));
                program.SetDownloadCommentStatus(GetCommentDownloadSettings("Download Comment", 1));
                SetApplicationTitleText(blockDiagram.FilePath);
                // Drawing views are created after the document has its PLC and file path.
                // RefreshPropertySheet then rebuilds the sheet for whatever is selected in the
                // active document.
                blockDiagram.CreateDrawingViews();
                // Register Events in PropertySheet Class
                RegisterPropertySheetEvents();

                DeleteOrAddSubroutineFolderOnProgramType();

                RefreshPropertySheet();
            }

            if (createNewInstance)
            {
                // The workspace is shown by default only for a newly created project, not for one
                // that is reopened.
                mainForm.ShowWorkspaceSelectedByDefault();
            }

            GlobalFunctions.HasSimulationBeenRunForFirstTime = false;

            // The zoom comes from the saved ladder preferences. EnableSizeChangedEvent is the last
            // step, after the zoom is applied.
            blockDiagram.ScaleZoom = WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactor;
            mainForm.EnableDisablePrintSettingOptions();
            blockDiagram.EnableSizeChangedEvent();
        }

        /// <summary>
        /// Reads the function-area settings before SetPlc runs and writes them back through
        /// program.GetPlc() afterwards. When program is the main circuit, the new PLC therefore
        /// keeps the old settings. The main program is then marked modified.
        /// </summary>
        private void SetFunctionAreaSettings(IProgramEditor program)
        {
            // Code block which sets PLC for FunctionAreaSettings - STARTS
            IFunctionAreaSettings functionalAreaSettings = program.GetPlc().GetFunctionAreaSettings();
            ((IProgramEditor)mainForm.FBDScreenManager.GetMainCircuitDaigram()).SetPlc(GlobalFunctions.PLCType);
            program.GetPlc().SetFunctionAreaSettings(functionalAreaSettings);
            // Code block which sets PLC for FunctionAreaSettings - ENDS
            mainForm.FBDScreenManager.SetModifiedFlag(-1, true);
        }

        #region Events related to Blockdiagram

        /// <summary>
        /// Drag-drop commands and activation of the document both end in the main form's undo/redo
        /// button refresh. SetEnableDisableForUndoRedoButtons is a one-line wrapper for that
        /// refresh.
        /// </summary>
        private void blockDiagram_OnProcessDragDropCommand()
        {
            SetEnableDisableForUndoRedoButtons();
        }

        private void blockDiagram_Activated(object sender, EventArgs e)
        {
            SetEnableDisableForUndoRedoButtons();
        }

        /// <summary>
        /// Hands the block info to the toolbox's recently used list. The auto-insert paths call
        /// this directly after they add a terminal block.
        /// </summary>
        private void blockDiagram_UpdateRecentlyUsedList(IFunctionBlockInfo fbInfo)
        {
            mainForm.InstructionToolboxWindow.UpdateRecentlyUsedFunctionBlock(fbInfo);
        }

        #endregion

        #region Circuit Diagram Methods

        /// <summary>
        /// Builds a document for a circuit diagram that already exists, using symbol table -1 and
        /// diagram ID -1. The temporary folder is the parent directory of the circuit's FileName,
        /// and FilePath is its saved path. Unlike CreateCircuitDiagramCanvas, this does not hook
        /// the undo/redo refresh or the zoom forwarding. SaveFile and SaveProject call it when no
        /// document is active.
        /// </summary>
        internal override LDRDocument AddMainCircuit(ICircuitDiagram circuitDiagram)
        {
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(-1);
            ICircuitDiagramView diagramView = mainForm.FBDScreenManager.CreateMainCircuitDiagramView(-1, circuitDiagram);
            FunctionalBlockDiagram blockDiagram = new FunctionalBlockDiagram(symbolTable, diagramView)
            {
                Text = xmlResourceManager.GetMLString("MAIN_CIRCUIT_0"),
                DiagramID = -1,
                IsNewProject = circuitDiagram.IsFileNew,
                TemporaryFolderPath = new DirectoryInfo(circuitDiagram.FileName).Parent.FullName,
                FilePath = circuitDiagram.SavedFilePath
            };

            blockDiagram.CircuitDiagramView.OnFunctionBlockStateChanged += new EventHandler<FBCommonInterfaces.EventClasses.FunctionBlockStateEventArg>(CircuitDiagram_OnFunctionBlockStateChanged);
            blockDiagram.CircuitDiagramView.OnElementSelectionChange += new EventHandler<FBCommonInterfaces.EventClasses.DrawingElementSelectionChangeEventArgs>(CircuitDiagramView_OnElementSelectionChange);
            blockDiagram.OpenDragFile +=
                new FunctionalBlockDiagram.DelegateOpenFile(functionalBlockDiagram_OpenDragFile);
            blockDiagram.UpdateRecentlyUsedList += new FunctionalBlockDiagram.DelegateUpdateRecentlyUsedList(blockDiagram_UpdateRecentlyUsedList);
            blockDiagram.Activated += new EventHandler(blockDiagram_Activated);
            blockDiagram.OnProcessDragDropCommand += new FunctionalBlockDiagram.DelegateOnProcessDragDropCommand(blockDiagram_OnProcessDragDropCommand);
            blockDiagram.FileDragDropValidation += blockDiagram_FileDragDropValidation;
            blockDiagram.ScreenRectangleChanged += ScreenRectangleChanged;
            blockDiagram.FunctionBlockDoubleClicked += blockDiagram_FunctionBlockDoubleClicked;
            blockDiagram.TextObjectMouseDown += blockDiagram_FunctionBlockMouseDown;
            blockDiagram.FunctionBlockSelected += blockDiagram_FunctionBlockSelected;

            return blockDiagram;
        }

        /// <summary>
        /// Detaches the selection handler from the active document, which must be a
        /// FunctionalBlockDiagram. After this, block selection no longer switches the arrange
        /// command.
        /// </summary>
        internal override void UnregisterDelUsedForArrangeFB()
        {
            ((FunctionalBlockDiagram)mainForm.GetActiveDocument()).FunctionBlockSelected -= blockDiagram_FunctionBlockSelected;
        }

        /// <summary>
        /// The diagram's Ctrl+wheel zoom goes to the main form's zoom slider, which scales the
        /// diagram and stores the factor.
        /// </summary>
        void UpdateZoomFactor(float zoomFactor)
        {
            mainForm.ZoomPercent = Convert.ToInt32(zoomFactor * 100.0f);
        }

        /// <summary>
        /// Raised by the document with whether a block is selected, and turns the arrange command
        /// on or off to match.
        /// </summary>
        void blockDiagram_FunctionBlockSelected(bool isEnable)
        {
            mainForm.EnableDisableArrange(isEnable);
        }

        /// <summary>
        /// Edits a text object through the text dialog and returns the final text. On OK with empty
        /// text, an object already in the diagram is removed and the removal is recorded for undo.
        /// With non-empty text, a changed text is recorded, and an object not yet in the diagram is
        /// snapped, added and recorded. When the dialog is cancelled, text keeps the object's
        /// current value, so the second block still runs for a non-empty object but records no text
        /// change.
        /// </summary>
        string blockDiagram_FunctionBlockMouseDown(ITextObject textObject)
        {
            WindLDR.DialogManager.dialogManager tempManager = new WindLDR.DialogManager.dialogManager();
            string text = textObject.Text;
            // text is passed by ref, so after OK it holds what the user typed, possibly an empty
            // string.
            if (((IDialogManager)tempManager).ShowTextObjectDialog(textObject.Location, ref text, mainForm) == DialogResult.OK)
            {
                mainForm.FBDScreenManager.SetModifiedFlag(-1, true);

                if (string.IsNullOrEmpty(text))
                {
                    ICircuitDiagram currentCircuit = mainForm.FBDScreenManager.GetMainCircuitDaigram();
                    if (currentCircuit.TextObjectElements.Contains(textObject))
                    {
                        // Both arguments of the undo entry are deep clones, so the removed
                        // object's state is kept even though the live object leaves
                        // TextObjectElements.
                        currentCircuit.TextObjectElements.Remove(textObject);
                        // Add to undo redo stack
                        FBDDataClasses.UndoRedo.UndoRedoCommand.ActionData actionData =
                            new FBDDataClasses.UndoRedo.UndoRedoCommand.ActionData(new List<ITextObject>() { (ITextObject)textObject.DeepClone() }, ((ITextObject)textObject.DeepClone()));
                        currentCircuit.AddTextObjectItemForUndoRedoAction(Globals.FBD.FBDUndoRedoActionType.AddTextButMouseClick,
                        actionData);
                    }
                }
            }

            if (!string.IsNullOrEmpty(text) && text.Length > 0)
            {
               
                ICircuitDiagram currentCircuit = mainForm.FBDScreenManager.GetMainCircuitDaigram();
                List<ITextObject> textObjectList = new List<ITextObject>();
                // The clone is taken before Text is changed. It is the before-state of the
                // dtDevice undo entry, while the clone made after the change is the after-state.
                textObjectList.Add((ITextObject)textObject.DeepClone());
                bool changeFlag = false;
                // A change is recorded only when the old text is non-null and differs. Example:
                // "A" to "B" is recorded, while "A" to "A" or a null old text is not.
                if (textObject.Text != null && !textObject.Text.Equals(text))
                {
                    changeFlag = true;
                }
                textObject.Text = text;
                textObject.Location = textObject.Location;
                if (changeFlag)
                {
                    //Undo Redo Section
                    FBDDataClasses.UndoRedo.UndoRedoCommand.ActionData actionDataForChangedText =
                        new FBDDataClasses.UndoRedo.UndoRedoCommand.ActionData(textObjectList, ((ITextObject)textObject.DeepClone()));
                    currentCircuit.AddTextObjectItemForUndoRedoAction(Globals.FBD.FBDUndoRedoActionType.dtDevice,
                    actionDataForChangedText);
                }

                if (!currentCircuit.TextObjectElements.Contains(textObject))
                {
                    // Both branches snap and mark modified. An empty list gets the object with
                    // Add, and otherwise it is inserted at index 0, so a new object is always
                    // first in the list.
                    if (currentCircuit.TextObjectElements.Count == 0)
                    {
                        UpdateTextObjectLocationForSnapToGrid(textObject);
                        currentCircuit.TextObjectElements.Add(textObject);
                        mainForm.FBDScreenManager.SetModifiedFlag(-1, true);
                    }
                    else
                    {
                        UpdateTextObjectLocationForSnapToGrid(textObject);
                        currentCircuit.TextObjectElements.Insert(0, textObject);
                        mainForm.FBDScreenManager.SetModifiedFlag(-1, true);
                    }
                    // Undo redo action setting
                    currentCircuit.AddItemForUndoRedoAction(Globals.FBD.FBDUndoRedoActionType.TextObjectEntityAdd, textObject); 
                    textObject.IsTextSelected = true;                   
                }
                // The selection flag is set on the selected view's text-object view whether or not
                // the object was new.
                mainForm.FBDScreenManager.GetSelectedView(-1).TextObjectViewInstance.IsTextObjectSelected = true;
            }

            return text;
        }

        /// <summary>
        /// When snap to grid is on, moves the text object by the offset that FBDScreenEntityManager
        /// computes for its current point. Example: location (103, 47) with offset (-3, 3) becomes
        /// (100, 50). With snap off, the location is left as is.
        /// </summary>
        public override void UpdateTextObjectLocationForSnapToGrid(ITextObject textObject)
        {
            if (FBDGlobalSettings.Settings.SnapToGrid)
            {
                Point offset = new Point();
                FBDScreenManager.FBDScreenEntityManager.UpdateTextObjectCoOrdinatesForSnapToGrid(textObject.Location.X, textObject.Location.Y, ref offset);
                Point locationPoint = textObject.Location;
                locationPoint.X = locationPoint.X + offset.X;
                locationPoint.Y = locationPoint.Y + offset.Y;
                textObject.Location = locationPoint;
            }
        }

        void blockDiagram_FunctionBlockDoubleClicked()
        {
            // Outside edit mode (monitor or simulation), the base double-click handling runs
            // first. In every mode the property sheet button is enabled and the property window is
            // brought to front.
            if (FBDGraphicsSettings.Settings.EditMode != EnumEditorMode.Edit)
            {
                // Code Block for - Monitor /Simulation mode to avoid the Property sheet update
                base.HandleDoubleClickEventForMonitorSimulation();
                //Display the property sheet accordingly.
                mainForm.EnablePropertySheetButton();
                mainForm.GetPropertyWindowToFront();
                // Code Block for - Monitor /Simulation mode to avoid the Property sheet update ends
            }
            else
            {
                //Display the property sheet accordingly.
                mainForm.EnablePropertySheetButton();
                mainForm.GetPropertyWindowToFront();

            }
        }

        /// <summary>
        /// For the WLRNV4_2_Application and FJ1GE_Application invokers, any file dropped on the
        /// diagram is refused. An error message names the first dropped file, and false is
        /// returned. Other invokers, and drops that are not files, return true.
        /// </summary>
        bool blockDiagram_FileDragDropValidation(DragEventArgs e)
        {
            bool returnValue = true;
            if (mainForm.Invoker == TALVINIAApplications.WLRNV4_2_Application ||
                mainForm.Invoker == TALVINIAApplications.FJ1GE_Application)
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    string message = xmlResourceManager.GetMLString("IDS_FILE_OPEN_FAILURE");
                    // The dropped data is a file-name array, and only its first element is shown
                    // in the message.
                    string fileName = (((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0)).ToString();

                    MessageBox.Show(string.Format(message, fileName), xmlResourceManager.GetMLString("IDS_MESSAGE_102","Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    returnValue = false;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Creates the main FBD document. For a new instance it first replaces symbol table -1 with
        /// a fresh one. The tag text box and the tag grid are pointed at that table. The file path
        /// is chosen from the PLC type and the arguments, and the document's events are hooked.
        /// </summary>
        FunctionalBlockDiagram CreateCircuitDiagramCanvas(bool createNewInstance, IProgramEditor programEditor, string oldProgramTemporaryFolderPath)
        {
            if (createNewInstance)
            {
                mainForm.TagManager.DeleteSymbolTable(-1);
                mainForm.TagManager.AddSymbolTable(CreateSymbolTable(-1));
            }

            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(-1);
            TagGlobalVariablesManager.InitializeTagTextBox(mainForm.TagManager.GetSymbolTable(-1));
            TagDataGridView.SymbolTable = mainForm.TagManager.GetSymbolTable(-1);
            ICircuitDiagramView diagramView = mainForm.FBDScreenManager.CreateMainCircuitDiagramView(-1, (ICircuitDiagram)programEditor);
            FunctionalBlockDiagram blockDiagram = new FunctionalBlockDiagram(symbolTable, diagramView);
            blockDiagram.Text = xmlResourceManager.GetMLString("MAIN_CIRCUIT_0");

            string fileName = string.Empty;
            if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
            {
                // For an FT1A display PLC, the project file name comes from the communicator,
                // whatever createNewInstance is.
                fileName = mainForm.NV2IComCommunicator.ProjectFileName;
            }
            else if (createNewInstance)
            {
                if (string.IsNullOrEmpty(oldProgramTemporaryFolderPath))
                {
                    // The default name gets a two-digit document number. Example: number 3 formats
                    // as "03" and number 12 as "12", giving the default name plus 03.pjw.
                    fileName = xmlResourceManager.GetMLString("DEFAULT_PROJECT_NAME") + GetNextDocumentNo().ToString("##00") + ".pjw";
                }
                else
                {
                    // A new instance with an old temporary folder takes that folder's last path
                    // segment as its file name.
                    fileName = Path.GetFileName(oldProgramTemporaryFolderPath);
                }
            }
            else
            {
                fileName = programEditor.SavedFilePath;
            }
            blockDiagram.FilePath = fileName;

            // register all events once
            blockDiagram.CircuitDiagramView.OnFunctionBlockStateChanged += new EventHandler<FBCommonInterfaces.EventClasses.FunctionBlockStateEventArg>(CircuitDiagram_OnFunctionBlockStateChanged);
            blockDiagram.CircuitDiagramView.OnElementSelectionChange += new EventHandler<FBCommonInterfaces.EventClasses.DrawingElementSelectionChangeEventArgs>(CircuitDiagramView_OnElementSelectionChange);
            blockDiagram.OpenDragFile +=
                new FunctionalBlockDiagram.DelegateOpenFile(functionalBlockDiagram_OpenDragFile);

            blockDiagram.UpdateRecentlyUsedList += new FunctionalBlockDiagram.DelegateUpdateRecentlyUsedList(blockDiagram_UpdateRecentlyUsedList);
            blockDiagram.Activated += new EventHandler(blockDiagram_Activated);
            blockDiagram.OnProcessDragDropCommand += new FunctionalBlockDiagram.DelegateOnProcessDragDropCommand(blockDiagram_OnProcessDragDropCommand);
            blockDiagram.FileDragDropValidation += blockDiagram_FileDragDropValidation;
            // Unlike AddMainCircuit, this document also hooks the undo/redo button refresh raised
            // by the circuit diagram, and the Ctrl+wheel zoom forwarding.
            blockDiagram.CircuitDiagramView.CircuitDiagram.OnUndoRedoActioneRfreshButtons += CircuitDiagram_OnUndoRedoActioneRfreshButtons;

            blockDiagram.ScreenRectangleChanged += ScreenRectangleChanged;

            blockDiagram.FunctionBlockDoubleClicked += blockDiagram_FunctionBlockDoubleClicked;
            blockDiagram.TextObjectMouseDown += blockDiagram_FunctionBlockMouseDown;
            blockDiagram.UpdateZoomFactor +=UpdateZoomFactor;
            
            blockDiagram.FunctionBlockSelected += blockDiagram_FunctionBlockSelected;

            return blockDiagram;
        }
        void CircuitDiagram_OnUndoRedoActioneRfreshButtons(object sender, EventArgs e)
        {
            mainForm.EnableDisableUndoRedoToolstripButtons();            
        }

        void CircuitDiagram_OnFunctionBlockStateChanged(object sender, FBCommonInterfaces.EventClasses.FunctionBlockStateEventArg e)
        {
            // Passes the block and its new state on to SetResetSelectedBlockElement.
            SetResetSelectedBlockElement(e.Block, e.StateChanged);                   
        }

        /// <summary>
        /// Handle the element selection change event of drawing sheet of FBD
        /// </summary>
        /// <param name="sender">FBD drawing sheet</param>
        /// <param name="e">parameter for selection details</param>
        void CircuitDiagramView_OnElementSelectionChange(object sender, FBCommonInterfaces.EventClasses.DrawingElementSelectionChangeEventArgs e)
        {
            // A specific function block or a text object shows the selected element's property
            // sheet. Any other selection clears the message flag and uses
            // UpdatePropertySheetForSelectedFunctionBlock.
            switch (e.SelectionCriteria)
            {                
                case FBD.CommonEnumerations.EnumEntitySelectionCriteria.SpecificFunctionBlock:
                    {
                        ShowPropertySheetForSelectedInstruction();
                    }
                    break;
                case FBD.CommonEnumerations.EnumEntitySelectionCriteria.TextObject:
                    {
                        ShowPropertySheetForSelectedInstruction();
                    }
                    break;
                default:
                    {
                        mainForm.PropertyWindow.ShowPropertySheetMessage = false;
                        UpdatePropertySheetForSelectedFunctionBlock();
                    }
                    break;
            }

            // The cross reference follows every selection change except a text-object selection.
            // An empty operand makes ShowCrossReferenceDialog use the selected block's address or
            // a default one.
            if (e.SelectionCriteria != FBD.CommonEnumerations.EnumEntitySelectionCriteria.TextObject)
            {
                ShowCrossReferenceDialog(string.Empty, false);
            }

            SetEnableDisableForUndoRedoButtons();
            mainForm.ToolBarService.ModifyContextMenu();
            ICircuitDiagramView currentView = mainForm.FBDScreenManager.GetSelectedView(-1);
            var textObjects = mainForm.FBDScreenManager.GetSelectedView(-1).CircuitDiagram.TextObjectElements;
            // The selection count adds the block elements chosen for alignment to the selected
            // text objects. Example: one block and one text object give 2, which enables arrange,
            // while 0 or 1 disables it. Because counts cannot be negative, exactly one of the two
            // branches runs.
            int totalSelectedArea = currentView.GetSelectedElementsForAlligment().Count + currentView.TextObjectViewInstance.SelectedtextObjectList.Count();
            if(totalSelectedArea > 1)
            {
                mainForm.EnableDisableArrange(true);
            }
            if (totalSelectedArea == 1 || totalSelectedArea == 0)
            {
                mainForm.EnableDisableArrange(false);
            }
        }

        /// <summary>
        /// Overriding method for opening file based on ext and fileName
        /// </summary>
        /// <param name="ext">file extension</param>
        /// <param name="s">file extension</param>
        /// <returns>status of file</returns>
        bool functionalBlockDiagram_OpenDragFile(string ext, string s)
        {
            // Hands a dragged file's extension and path to the shared OpenFile routine and returns
            // its result.
            return OpenFile(ext, s);
        }

        public override bool IsProjectModified()
        {
            return mainForm.FBDScreenManager.IsProjectModified();
        }

        /// <summary>
        /// The diagram ID argument is ignored, and the flag is always set on the main diagram, ID
        /// -1.
        /// </summary>
        public override void SetModifiedFlag(int a_LadderDiagramID, bool a_isModified)
        {
            mainForm.FBDScreenManager.SetModifiedFlag(-1, a_isModified);
        }
        #endregion

        #region PropertySheet

        /// <summary>
        /// This Method will refresh the propertysheet with the instruction selected in the circuit diagram.
        /// </summary>
        public override void ShowPropertySheetForSelectedInstruction()
        {
            // Same steps as RefreshPropertySheet(): the selected element of the active document is
            // looked up by its DiagramID, and no selection shows an empty grid.
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(-1);
            IFBEntityView selectedCircuitElement = mainForm.FBDScreenManager.GetSelectedCircuitElement(mainForm.GetActiveDocument().DiagramID);

            mainForm.PropertyWindow.ShowPropertySheetMessage = false;
            if (selectedCircuitElement != null)
            {
                IFunctionBlock selectedInstruction = selectedCircuitElement.AsFunctionBlock;
                RefreshPropertySheet(selectedInstruction, symbolTable);
            }
            else
            {
                mainForm.PropertyWindow.SetPropertyGridDisplay(null, String.Empty);
            }
        }

        /// <summary>
        /// Method to determine if the FB is valid for the current PLC
        /// </summary>
        /// <param name="FBtype">FBType of selected function block</param>
        /// <returns>True if valid</returns>
        public bool IsFBValidForCurrentPLC(FBD.CommonEnumerations.FBType FBtype)
        {
            // A block type is valid when the supported-blocks table has a FunctionBlock row whose
            // ID equals the enum's integer value as a string. Example: a type with value 12
            // matches only a row with ID "12". The table is read again on each call.
            int fbType = (int)FBtype;

            int validPLC = FBConfigurationManagement.FBConfigurationDataHandler.Instance.ReadFunctionBlocksSupportedByPLC().Tables["FunctionBlock"].Select().Where(a => ((FBConfigurationManagement.PLCFunctionBlock.FunctionBlockRow)a).ID.Equals(fbType.ToString())).Count();

            return (validPLC > 0 ? true : false);
        }

        /// <summary>
        /// This Method will refresh the propertysheet with the instruction selected in the circuit diagram.
        /// </summary>
        public override void RefreshPropertySheet()
        {
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(-1);
            IFBEntityView selectedCircuitElement = mainForm.FBDScreenManager.GetSelectedCircuitElement(mainForm.GetActiveDocument().DiagramID);

            mainForm.PropertyWindow.ShowPropertySheetMessage = false;

            if (selectedCircuitElement != null)
            {
                IFunctionBlock selectedInstruction = selectedCircuitElement.AsFunctionBlock;
                RefreshPropertySheet(selectedInstruction, symbolTable);
            }
            else
            {
                mainForm.PropertyWindow.SetPropertyGridDisplay(null, String.Empty);
            }
        }

        #endregion

        #region FBD to Ladder

        /// <summary>
        /// Converts with no comments and no comment-size update, but with errors shown.
        /// ConvertFBDToCodeFile reports failures itself, so only success is handled here: the cross
        /// reference data is refreshed (except for an FT1A display PLC), a message is shown and the
        /// active document is redrawn.
        /// </summary>
        public override void ConvertProgramToCodeFile()
        {
            string codeFileName = string.Empty;
            GetMainProgram();
            bool status = ConvertFBDToCodeFile(ref codeFileName, false, false, true);
            
            InfoWindow infoWindow = mainForm.InfoWindow;

            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(-1);

            if (status)
            {
                if(!GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                {
                    RefreshCrossReferenceData();
                }
                MessageBox.Show(xmlResourceManager.GetMLString("CONVERSION_FROM_FBD_TO_CODE_FI_0", "Conversion from FBD To code file succeeded. Code file created."),
                    xmlResourceManager.GetMLString("FBD_TO_CODE_FILE_0", "FBD To Code File"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                if (mainForm.GetActiveDocument() != null)
                {
                    mainForm.GetActiveDocument().Invalidate();
                }
            }
        }

        /// <summary>
        /// Method to convert FBD to code file
        /// </summary>
        /// <param name="codeFileName"></param>
        /// <param name="convertWithComments"></param>
        /// <param name="updateFBDWithCommentSize"></param>
        /// <returns></returns>
        public override bool ConvertFBDToCodeFile(ref string codeFileName, bool convertWithComments, bool updateFBDWithCommentSize, bool showError)
        {
            // Builds the code-file object for the main circuit, checks function-area settings and
            // scripts, and writes the result into a .cod file. Returns true only if no errors were
            // logged, the circuit is valid and the file was written. In OnlineEdit mode, a failed
            // write or a validation error leaves status as it was and shows no message.
            ICircuitDiagram circuitDiagram = mainForm.FBDScreenManager.GetMainCircuitDaigram();
            bool status = true;
            // The message list is cleared first, so every error counted below comes from this
            // conversion.
            MessageHandler.GetCurrentMessageList().Clear();
            if (circuitDiagram != null)
            {
                ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(-1);
                SetModifiedFlag(-1, true);

                MessageHandler.SetListType(ListType.ErrorListControl);

                var codeFile = FBDCompilationDeCompilation.FBDCodeFileObjectCreator.Instance.GetCodeFileObject((ICircuitDiagram)circuitDiagram,((ICircuitDiagram)circuitDiagram).GetPlc());

                // A null code-file object ends the conversion with false before any message, error
                // list or program size is shown.
                if (codeFile == null)
                {
                    return false;
                }

                PLC plc = (PLC) ((ICircuitDiagram) circuitDiagram).GetPlc();
                plc.CheckFunctionAreaSettings(circuitDiagram, symbolTable);
                // Any error-severity message logged by CheckFunctionAreaSettings fails the
                // conversion, and so does a false from ConvertScriptsToMnemonics. Both checks
                // still run.
                if (0 < MessageHandler.GetCurrentMessageList().Count(Severity.Error))
                {
                    status = false;
                }
                if (ConvertScriptsToMnemonics(circuitDiagram) == false)
                    status = false;

                if (codeFile.IsValidCircuit() && status)
                {
                    // Comment download data is updated when the caller asks, or always for the
                    // WLRNV4_2_Application invoker. That invoker keeps isExclude false, and any
                    // other invoker reads it from the INI file and compares the stored value with
                    // 1.
                    if (updateFBDWithCommentSize || mainForm.Invoker == TALVINIAApplications.WLRNV4_2_Application)
                    {
                        bool isExclude = false;
                        if(mainForm.Invoker != TALVINIAApplications.WLRNV4_2_Application)
                        {
                            isExclude = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath).ReadValue("Program Download Dialog", "Comment Download_Exclude_SDR_SIR", 0) == 1;
                        }
                        circuitDiagram.UpdateCommentDownloadData(symbolTable, isExclude);
                    }

                    ISerializer serializer = new WindLDR.Serialization.LadderSerialiser();
                    var codeBuffer = new DataBuffer();
                    // Script files are saved into the directory of the diagram's FileName before
                    // the code is written to the buffer.
                    serializer.SaveScriptFiles(circuitDiagram, GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(circuitDiagram.FileName)));
                    codeFile.WriteCircuitDiagramToCodeFile(codeBuffer, convertWithComments, showError);

                    // With no name given, the diagram's FileName is used. Example: Proj.pjw
                    // becomes Proj.cod. A given name also gets its extension changed to .cod.
                    if (string.IsNullOrEmpty(codeFileName))
                    {
                        codeFileName = ((ICircuitDiagram)circuitDiagram).FileName;
                    }
                    codeFileName = Path.ChangeExtension(codeFileName, ".cod");
                    // Writes the buffer for the PLC type. Any exception is logged to
                    // ErrorLogHandler and turned into false, so a failed write shows up through
                    // the return value instead of an exception.
                    Func<string, bool> saveFile = filePath =>
                    {
                        try
                        {
                            LadderSerialiser.WriteFile(plc.GetPLCType(), filePath, codeBuffer.GetDataBuffer());
                            return true;
                        }
                        catch (Exception ex)
                        {
                            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                            return false;
                        }

                    };

                    //MessageHandler.GetCurrentMessageList().Count(Severity.Error) points validation errors
                    if (MessageHandler.GetCurrentMessageList().Count(Severity.Error) > 0 || !saveFile(codeFileName))
                    {
                        // The || means the file is written only when no validation errors are
                        // logged. Outside OnlineEdit, the program-size bar gets the error status
                        // from GetProgramErrorStatus and the failure message is shown.
                        if (mainForm.EditorMode != EnumEditorMode.OnlineEdit)
                        {
                            MainForm.PROGRAM_SIZE_STATUS programStatus = GetProgramErrorStatus();
                            mainForm.SetBarProgramSize(((ICircuitDiagram)circuitDiagram).ProgramSize, programStatus);

                            MessageBox.Show(xmlResourceManager.GetMLString("CONVERSION_FORM_FBD_TO_CODE_FI_0", "Conversion form FBD to code file failed") + Environment.NewLine + Environment.NewLine +
                            xmlResourceManager.GetMLString("IDS_LadderToMnemonic_001", "Code file not created"),
                            xmlResourceManager.GetMLString("FBD_TO_CODE_FILE_0", "FBD To Code File"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            status = false;
                        }                        
                    }
                }
                else
                {
                    // An invalid circuit, or a failure found earlier, marks the size bar
                    // OtherError. For the WLRNV4_2_Application invoker, it also removes the
                    // temporary code files and restores the main form's size before the message.
                    status = false;
                    mainForm.SetBarProgramSize(((ICircuitDiagram) circuitDiagram).ProgramSize,
                        MainForm.PROGRAM_SIZE_STATUS.OtherError);
                    if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.WLRNV4_2_Application)
                    {
                        DeleteCodeAndCmtFileFromNVTempFolder();
                        RestoreMainForWithPreviusSize();
                    }

                    int errorCount = MessageHandler.GetCurrentMessageList().Count();
                    SetStatusBarMessage("Conversion to mnemonics failed. Code file not created.");
                    MessageBox.Show(xmlResourceManager.GetMLString("CONVERSION_FORM_FBD_TO_CODE_FI_0", "Conversion form FBD to code file failed") + Environment.NewLine + Environment.NewLine +
                      xmlResourceManager.GetMLString("IDS_LadderToMnemonic_001", "Code file not created"),
                      xmlResourceManager.GetMLString("FBD_TO_CODE_FILE_0", "FBD To Code File"),
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The error list is shown whenever a circuit existed, whatever the outcome.
                mainForm.InfoWindow.ShowErrorMessages(true);
            }

            if (status)
            {
                // On success the program-size bar goes back to Normal status.
                mainForm.SetBarProgramSize(((ICircuitDiagram)circuitDiagram).ProgramSize, MainForm.PROGRAM_SIZE_STATUS.Normal);
            }

            return status;
        }

        #endregion



        #region File operations

        /// <summary>
        /// Saves the main FBD project. A file that has never been saved first goes through the save
        /// dialog, which can change saveAs, the target name and the result. After a save, the
        /// diagram's FileName points at the same file name inside the temporary folder and the
        /// undo/redo history is cleared. Returns the dialog result, which is OK when no dialog was
        /// shown.
        /// </summary>
        public override System.Windows.Forms.DialogResult SaveFile()
        {
            DialogResult result = DialogResult.OK;
            bool saveAs = true;

            ICircuitDiagram circuitDiagram = mainForm.FBDScreenManager.GetMainCircuitDaigram();

            if (circuitDiagram == null)
            {
                return result;
            }

            // constProjectFileName takes the diagram's file name without its extension before
            // anything is saved.
            constProjectFileName = System.IO.Path.GetFileNameWithoutExtension(circuitDiagram.FileName);
            
            LDRDocument mainView = mainForm.GetActiveDocument();

            // With no active document, a document is built for the main circuit so that its
            // FilePath and temporary folder can be used for saving.
            if (mainView == null)
            {
                ICircuitDiagram mainCircuit = mainForm.FBDScreenManager.GetMainCircuitDaigram();
                mainView = (LDRDocument)AddMainCircuit(mainCircuit);
            }

            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(-1);
            string saveFileName = mainView.FilePath;

            // Only a never-saved file opens the dialog. An already saved file keeps saveAs true
            // and is written to mainView.FilePath.
            if (circuitDiagram.IsFileNew)
            {
                OpenSaveFileDialog(ref saveAs, circuitDiagram, mainView, ref saveFileName, ref result);
            }

            if (saveAs && result == System.Windows.Forms.DialogResult.OK)
            {
                SaveProjectToFile(saveAs, mainView.FileName, mainView.TemporaryFolderPath, saveFileName, result);

                // Example: temporary folder T and chosen file dir\Proj.pjw give the FileName T
                // plus Proj.pjw. Only the file name is kept from the chosen path.
                circuitDiagram.FileName = mainView.TemporaryFolderPath + Path.GetFileName(saveFileName);

                ClearUndoRedoList();

                // For the WLRNV4_2_Application invoker, each save also converts the program to a
                // code file. If that fails, the temporary code files are deleted.
                if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.WLRNV4_2_Application)
                {
                    bool isSave = ConvertProgramToCodeFileForNV2(true);
                    if(!isSave)
                    {
                        DeleteCodeAndCmtFileFromNVTempFolder();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Sets IsFileNew to true so that SaveFile, reached through MainController.Instance, opens
        /// the save dialog. A cancel restores the old flag and returns Cancel. Otherwise the flag
        /// ends up false whatever it was, and OK is returned.
        /// </summary>
        public override DialogResult SaveFileAs(string fileTypeFilter)
        {
            ICircuitDiagram currentCircuit = mainForm.FBDScreenManager.GetMainCircuitDaigram();


            // Forcefully it should display save as dialog

            bool isFileNew = currentCircuit.IsFileNew;
            currentCircuit.IsFileNew = true;
            
            if (MainController.Instance.SaveFile() == DialogResult.Cancel)
            {
                currentCircuit.IsFileNew = isFileNew;
                return DialogResult.Cancel;
            }

            // Workaround to avoid File new issue after save as
            currentCircuit.IsFileNew = false;
            return DialogResult.OK;
        }

        /// <summary>
        /// Method responsible to save the project
        /// </summary>
        /// <returns></returns>
        public override bool SaveProject()
        {
            // Serializes the main project to the active document's FilePath, using the symbol
            // table of that document's DiagramID, the custom monitor list and the circuit diagram.
            // The diagram's FileName is then pointed at the same file name in the temporary
            // folder.
            ICircuitDiagram circuitDiagram = mainForm.FBDScreenManager.GetMainCircuitDaigram();
            LDRDocument mainView = mainForm.GetActiveDocument();
            if (mainView == null)
            {
                // With no active document, other invokers just build one. The WLRNV4_2_Application
                // invoker shows the main form minimized to get its document, builds one if there
                // is still none, and hides the form again before saving.
                if (mainForm.Invoker != TALVINIAApplications.WLRNV4_2_Application)
                {
                    mainView = (LDRDocument)AddMainCircuit(circuitDiagram);                   
                }
                else
                {
                    mainForm.ShowMainForm(FormWindowState.Minimized, false, true);
                    mainView = mainForm.GetActiveDocument();

                    if (mainView == null)
                    {
                        mainView = (LDRDocument)MainController.Instance.AddMainCircuit(circuitDiagram);
                    }

                    mainForm.HideMainForm();
                }
            }

            int documentID = mainView.DiagramID;

            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(documentID);
            string saveFileName = mainView.FilePath;
            ISerializer serializer = new LadderSerialiser();
            bool result = serializer.SaveProject(Path.GetFileName(saveFileName), Directory.GetParent(saveFileName).FullName, mainView.TemporaryFolderPath, symbolTable, circuitDiagram.CustomMonitorList, false, GetCircuitDiagram());

            ((ICircuitDiagram)circuitDiagram).FileName = mainView.TemporaryFolderPath + Path.GetFileName(saveFileName);

            return result;
        }

        public override void ShowOperandDataListDialog()
        {
            ICircuitDiagram circuit = mainForm.FBDScreenManager.GetMainCircuitDaigram();
            List<WindLDR.CommonInterfaces.IOperandDataBackup> backUpOperand = ((ICircuitDiagram)circuit).LstOperandDataBackup;
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(-1);
            commandHandler.ShowOperandDataListDialog(circuit, false, symbolTable);
            // The dialog reports no result, so the main program is marked modified even if it
            // made no change.
            SetModifiedFlag(-1, true);
        }

        /// <summary>
        /// Method to show help for selected rung element
        /// </summary>
        public override void GetHelpOnSelectedRungElement()
        {
            IFBEntityView selectedElement = mainForm.FBDScreenManager.GetSelectedCircuitElement(mainForm.GetActiveDocument().DiagramID);

            if (selectedElement != null)
            {
                int helpId = selectedElement.AsFunctionBlock.HelpID;
                // The help ID comes from the selected element's function block. With nothing
                // selected, the fixed ID 9999 is passed instead.
                GlobalFunctions.ShowHelp(mainForm, HelpFileType.Instructions, helpId);
            }
            else
            {
                GlobalFunctions.ShowHelp(mainForm, HelpFileType.Instructions, 9999);
            }
        }

        /// <summary>
        /// Method to clear the undo redo list.
        /// </summary>
        public override void ClearUndoRedoList()
        {
            // All undo and redo actions of the main circuit are dropped, and the toolbar buttons
            // are refreshed so they match the now empty history.
            mainForm.FBDScreenManager.GetMainCircuitDaigram().ClearAllUndoRedoActions();
            mainForm.EnableDisableUndoRedoToolstripButtons();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Wires, PLUG and SOCKET blocks and a null element show an empty grid. A block type that
        /// the current PLC does not support also shows an empty grid, but with the property sheet
        /// message turned on. Otherwise the handler is rebuilt and the block's properties are put
        /// into the grid, with the circuit diagram and refresh delegates attached.
        /// </summary>
        private void RefreshPropertySheet(IFunctionBlock element, ISymbolTable symbolTable)
        {
            mainForm.PropertyWindow.ShowPropertySheetMessage = false;
            if (element != null && !(element is IWire) &&
                element.FunctionBlockType != FBD.CommonEnumerations.FBType.PLUG &&
                element.FunctionBlockType != FBD.CommonEnumerations.FBType.SOCKET)
            {
                if (IsFBValidForCurrentPLC(element.FunctionBlockType))
                {
                    // Register Events in PropertySheet Class
                    RegisterPropertySheetEvents();
                    // RegisterPropertySheetEvents has just replaced objPropertyHandler, so
                    // GetPropertiesOfSelectedInstruction and PropertyCollection work on the
                    // handler that was wired there.
                    FBDPropertyGridItem elementProperties = objPropertyHandler.GetPropertiesOfSelectedInstruction(element, mainForm.TagManager, symbolTable, GetCircuitDiagram());
                    elementProperties.Circuit = GetCircuitDiagram();
                    elementProperties.DelUpdateSpecialInstructionRung += ExcuteFileMenuCommand;
                    elementProperties.DelRefreshPropertySheet += RefreshPropertySheet;
                    ((FBDPropertySheetBase)objPropertyHandler.PropertyCollection).CircuitDiagram = GetCircuitDiagram();
                    mainForm.PropertyWindow.SetPropertyGridDisplay(elementProperties, element.FunctionBlockDisplayText);
                    // Passing the current editor mode to the project window after the grid is
                    // filled keeps the two views in the same mode.
                    mainForm.ProjectWindow.ChangeEditorMode(mainForm.EditorMode);
                }
                else
                {
                    mainForm.PropertyWindow.ShowPropertySheetMessage = true;
                    mainForm.PropertyWindow.SetPropertyGridDisplay(null, String.Empty);
                }
            }
            else
            {
                mainForm.PropertyWindow.SetPropertyGridDisplay(null, String.Empty);
            }
        }

        /// <summary>
        /// Method which registers the property window events
        /// </summary>
        private void RegisterPropertySheetEvents()
        {
            // Each call creates a new FBDPropertySheetHandler and stores it in objPropertyHandler.
            // The symbol lookup, update-completed, entity-update, special-block, refresh and FB
            // type-change events are then attached to that new object.
            objPropertyHandler = new FBDPropertySheetHandler();
            FBDPropertySheetHandler propertyHandler =
                objPropertyHandler;
            propertyHandler.GetSymbolReference -= SymbolRef;
            propertyHandler.AfterPropertyUpdationCompleted -= AfterPropertyUpdationCompleted;
            propertyHandler.OnDrawingEntityPropartyUpdation -=objPropertyHandler_OnDrawingEntityUpdation;
            propertyHandler.GetSymbolReference += SymbolRef;
            propertyHandler.AfterPropertyUpdationCompleted += AfterPropertyUpdationCompleted;
            propertyHandler.OnDrawingEntityPropartyUpdation +=objPropertyHandler_OnDrawingEntityUpdation;

            // Special Instruction shows dialog on double-clicking.
            propertyHandler.DelUpdateSpecialFunctionBlock += ExcuteFileMenuCommand;
            propertyHandler.DelRefreshPropertySheet += RefreshPropertySheet;

            propertyHandler.DelHandleFBTypeChange += HandleFBTypeChange;
        }

        /// <summary>
        /// Records a dtFunctionBlock undo entry with the old entity as the before-list and a deep
        /// clone of the block as it now is.
        /// </summary>
        private static void AddFBToUndoRedoStack(IFunctionBlock a_IFunctionBlock, ICircuitDiagram currentCircuit, IFBEntity oldFB)
        {
            FBDDataClasses.UndoRedo.UndoRedoCommand.ActionData actionData =
                 new FBDDataClasses.UndoRedo.UndoRedoCommand.ActionData(new List<IFBEntity>() { oldFB }, ((IFBEntity)a_IFunctionBlock).DeepClone());
            currentCircuit.AddItemForUndoRedoAction(FBDUndoRedoActionType.dtFunctionBlock, actionData);
        }
        /// <summary>
        /// Method to handle the property after updation
        /// </summary>
        /// <param name="sender">Special Instruction Property</param>
        /// <param name="e">Arg containing info</param>
        private void AfterPropertyUpdationCompleted(object sender, EventArgs e)
        {
            // sender must be a PropertySheetBase. All its properties are pushed to the property
            // window, and the active document is redrawn.
            mainForm.PropertyWindow.UpdateAllProperties((PropertySheetBase)sender);
            
            mainForm.GetActiveDocument().Invalidate();
        }

        /// <summary>
        /// Method to handle the FB type change.
        /// </summary>
        /// <param name="newFBType"></param>
        /// <param name="sender"></param>
        private void HandleFBTypeChange(FBD.CommonEnumerations.FBType newFBType, object sender)
        {
            // Replaces the sheet's block with a new block of newFBType at the same start position.
            // Secondary operands, the operand structure and (for timers) the time unit are carried
            // over. Wires on inputs that exist on both blocks are moved to the new block with
            // their routing, and wires on the extra old inputs are deleted. Output wires are
            // redirected from the new block, and then the old block is swapped out of FBPElements.
            // Rewiring passes false for undo, so only plug/socket deletions inside
            // DeleteWireAfterPropertySheetUpdation leave undo entries.
            ICircuitDiagram circuit = mainForm.FBDScreenManager.GetMainCircuitDaigram();
            IFunctionBlock fb = (sender as FBDPropertySheetBase).FunctionBlock;
            
            IFunctionBlock newFB = FBProvider.Instance.GetFBFunctionBlock(newFBType, new Point(fb.StartPosition.X, fb.StartPosition.Y));
            newFB.ListOfSecondryOperands = new List<OperandStruct>();
            // The secondary operands go into a new list on the new block, one by one, while
            // OperandStructure is assigned directly.
            foreach (OperandStruct operand in fb.ListOfSecondryOperands)
            {
                newFB.ListOfSecondryOperands.Add(operand);
            }
            newFB.OperandStructure = fb.OperandStructure;
           
            UpdateFBSpecificPropertiesOnFBTypeChange(fb, newFB);
            int count = 0;

            // Only inputs that both blocks have are rewired. Example: with an old block of 4
            // inputs and a new one of 2, inputs 0 and 1 move here, and the loop after this one
            // deletes the wires on inputs 2 and 3.
            for (; count < newFB.Inputs; count++)
            {
                if (fb.Inputs > count)
                {
                    FBDDataClasses.Wire.OutputConnector source = null;
                    if (fb.InputConnectors[count].ConnectedWireList.Count > 0)
                    {
                        // Only the first wire of the input is read: its source is the feeding
                        // block, and the wire is taken from that block's output connector 0.
                        source = fb.InputConnectors[count].ConnectedWireList[0].SourceConnector.FunctionBlock.OutputConnectors[0] as FBDDataClasses.Wire.OutputConnector;
                    }
                    else
                    {
                        // An unwired old input gets a placeholder connector that is never wired,
                        // because the wiring steps below run only when the old input had a wire.
                        // Only its inversion flag is carried over.
                        source = new FBDDataClasses.Wire.OutputConnector(newFB);
                    }
                    
                    FBDDataClasses.Wire.InputConnector dest = newFB.InputConnectors[count] as FBDDataClasses.Wire.InputConnector;
                    dest.IsInverted = fb.InputConnectors[count].IsInverted;

                    if (fb.InputConnectors[count].ConnectedWireList.Count > 0)
                    {
                        // A wire fed by a socket is found by its two connectors and taken out with
                        // RemoveEntity, so the socket and its plug stay in the diagram. The new
                        // wire starts from the same socket.
                        if (source.FunctionBlock.FunctionBlockType == FBD.CommonEnumerations.FBType.SOCKET)
                        {

                            IWire oldWire =
                                circuit.GetWireFromConnectors(source, fb.InputConnectors[count]);

                            // The replacement wire added below lists itself on the new input (the
                            // Wire constructor registers it on both of its connectors).

                            if (oldWire != null)
                            {
                                circuit.RemoveEntity(oldWire);
                                // Add the new wire 
                                IWire newWire = AddWireAfterPropertySheetUpdation(circuit,source.FunctionBlock, newFB, count, false);

                                if(newWire != null)
                                {
                                    // The new wire takes over the old one's displacement and
                                    // displacement points, so its routing looks the same on
                                    // screen.
                                    newWire.Displacement = oldWire.Displacement;
                                    newWire.DisplacementPoints = oldWire.DisplacementPoints;
                                }
                            }
                        }
                        else
                        {
                            // Delete wire (kept first: its routing goes to the new wire)
                            IWire oldWire = fb.InputConnectors[count].ConnectedWireList[0];
                            // The old wire is kept in oldWire before the helper deletes whatever
                            // wire feeds this input, so its routing can still be copied to the
                            // replacement.
                            DeleteWireAfterPropertySheetUpdation(circuit, source.FunctionBlock, fb, count, false);
                            //add wire
                            IWire newWire = AddWireAfterPropertySheetUpdation(circuit, source.FunctionBlock, newFB, count, false);

                            if (newWire != null)
                            {
                                 newWire.Displacement = oldWire.Displacement;
                                newWire.DisplacementPoints = oldWire.DisplacementPoints;
                            }
                            
                        }
                    }
                }
            }

            // Delete the Remaining Wires
            for (; fb.Inputs > count; count++)
            {
                // Each extra old input that has a wire loses it. The wire is found by the source
                // and destination block types, block numbers and connector numbers.
                if(fb.InputConnectors[count].ConnectedWireList.Count > 0)
                {
                    IFunctionBlock sourceBlock = fb.InputConnectors[count].ConnectedWireList[0].SourceConnector.FunctionBlock;
                    IWire wireToBeDeleted = circuit.GetWireFromBlockAndConnectorNumber(sourceBlock.FunctionBlockType, sourceBlock.BlockNumber, fb.InputConnectors[count].ConnectedWireList[0].SourceConnector.ConnectorNumber, fb.FunctionBlockType, fb.BlockNumber, fb.InputConnectors[count].ConnectorNumber);
                    circuit.DeleteSelectedEntity(wireToBeDeleted);
                }
            }

            // Reconnect the output to the destination.
            int outputConnectorNumber = 0;
            // Only output connector 0 of the old block is reconnected. Each wire in its list
            // ends at a destination block and that block's input number.
            for (int wireNumber = 0; wireNumber < fb.OutputConnectors[outputConnectorNumber].ConnectedWireList.Count; wireNumber++)
            {
                IFunctionBlock destinationBlock = fb.OutputConnectors[outputConnectorNumber].ConnectedWireList[wireNumber].EndConnector.FunctionBlock;

                // A wire into a PLUG is removed directly, and a new wire is added from the new
                // block to the plug's input 0. For a plain destination, the helper deletes the
                // wire that feeds the destination's input, and a wire from the new block's output
                // 0 is added to that same input.
                if(destinationBlock.FunctionBlockType == FBD.CommonEnumerations.FBType.PLUG)
                {
                    IWire oldWire = circuit.GetWireFromConnectors(fb.OutputConnectors[outputConnectorNumber], destinationBlock.InputConnectors[0]);

                    if (oldWire != null)
                    {
                        circuit.RemoveEntity(oldWire);

                        // Add the new wire 
                        AddWireAfterPropertySheetUpdation(circuit, newFB, fb.OutputConnectors[outputConnectorNumber].ConnectedWireList[wireNumber].EndConnector.FunctionBlock, outputConnectorNumber, false);
                    }
                }
                else
                {
                    // destPropertyNumber is the input on the destination block where this wire
                    // ends, so the replacement lands on the same input.
                    int destPropertyNumber = fb.OutputConnectors[outputConnectorNumber].ConnectedWireList[wireNumber].EndConnector.ConnectorNumber;
                    DeleteWireAfterPropertySheetUpdation(circuit, fb, 
                        fb.OutputConnectors[outputConnectorNumber].ConnectedWireList[wireNumber].EndConnector.FunctionBlock, destPropertyNumber, false);

                    // Add the new one
                    AddWireAfterPropertySheetUpdation(circuit, newFB, destinationBlock, destPropertyNumber, false);

                    // The loop relies on the delete taking the wire out of this ConnectedWireList.
                    // Stepping back one then reads the wire that moved into the freed slot,
                    // instead of skipping it.
                    wireNumber--;
                }
            }

            // Delete old function block and add the new one,              
            circuit.FBPElements.Remove(fb);
            
            // The block swap is a plain list removal and addition on FBPElements. The drawing
            // views are rebuilt right after, so the new block is drawn, selected at its rectangle
            // and shown in the property sheet.
            circuit.FBPElements.Add(newFB);

            // Refresh Window
            ICircuitDiagramView selectedView = mainForm.FBDScreenManager.GetSelectedView(mainForm.GetActiveDocument().DiagramID);
            selectedView.CreateDrawingViews();
            selectedView.ChangeSelectionArea(newFB.BlockRectangle.Location, FBD.CommonEnumerations.EnumEntitySelectionCriteria.SpecificFunctionBlock);
            RefreshPropertySheet();
        }

        /// <summary>
        /// overriding to update saved data while changing fb type for timers
        /// </summary>
        /// <param name="functionBlock"></param>
        /// <param name="newFB"></param>
        private static void UpdateFBSpecificPropertiesOnFBTypeChange(IFunctionBlock functionBlock, IFunctionBlock newFB)
        {
            // Only the four delay-timer types take the old block's TimeUnit. Both blocks are cast
            // to FBDelayTimers, so the old block must be one as well when the new type is a timer.
            FBD.CommonEnumerations.FBType newFBType = newFB.FunctionBlockType;
            if (newFBType == FBD.CommonEnumerations.FBType.OnDelayTimer
                || newFBType == FBD.CommonEnumerations.FBType.OffDelayTimer
                || newFBType == FBD.CommonEnumerations.FBType.Accumulative_Timer
                || newFBType == FBD.CommonEnumerations.FBType.OneShot_Timer)
            {
                ((FBDDataClasses.Timers.DelayTimers.FBDelayTimers)newFB).TimeUnit = ((FBDDataClasses.Timers.DelayTimers.FBDelayTimers)functionBlock).TimeUnit;
            }
        }

        // PropertySheet Change Handler
        private void objPropertyHandler_OnDrawingEntityUpdation(object sender, EventArgs e)
        {
            // Handles a property edit on a block. It builds the undo entry from the edited block
            // and a clone of the old block found by address. For Input_ and Output_ properties it
            // may auto-insert a terminal block, rewires through
            // UpdateFunctionBlockWireConnections, and records the entry after rewiring. Other
            // edits on a function block record the entry at once. The undo/redo buttons are
            // refreshed in every case.
            if (e != null)
            {
                PropertySpecEventArgs spec = e as PropertySpecEventArgs;
                ICircuitDiagram circuitDiagram = mainForm.FBDScreenManager.GetMainCircuitDaigram();
                IFunctionBlock fb = sender as IFunctionBlock;
                IFBEntity oldFB = null;
                // The address used for the lookup depends on the property: a BlockNumber_ value is
                // turned into an allocation number through the symbol table, and any other
                // property uses the edited block's allocation number.
                if(spec.Property.Name.StartsWith(BlockNumber))
                {
                    oldFB = circuitDiagram.GetFunctionBlockForDeviceAddress(circuitDiagram.SymbolTable.GetAllocationNumber(spec.Value.ToString()));
                }
                else
                {
                    oldFB = circuitDiagram.GetFunctionBlockForDeviceAddress(fb.OperandStructure.AllocationNumber);
                }
                
                FBDDataClasses.UndoRedo.UndoRedoCommand.ActionData actionData =
                        new FBDDataClasses.UndoRedo.UndoRedoCommand.ActionData(new List<IFBEntity>() { fb }, oldFB.DeepClone());
                if (spec.Property.Name.StartsWith(Output) || spec.Property.Name.StartsWith(Input))
                {
                    // The typed value is first looked up as an existing block address. Only an
                    // Input_ property whose address has no block goes on to auto-insertion.
                    IFunctionBlock newFB = circuitDiagram.GetFunctionBlockForDeviceAddress(spec.Value.ToString());
                    if(newFB == null && spec.Property.Name.StartsWith(Input))
                    {
                        int propertyNo = 0;
                        string[] propertyArray = spec.Property.Name.Split('_');

                        // Example: "Input_2" splits into "Input" and "2", giving connector 2.
                        // "Input_" gives an empty second part and stays 0.
                        if (propertyArray.Length > 1 && propertyArray[1] != string.Empty)
                        {
                            propertyNo = Convert.ToInt32(propertyArray[1]);
                        }

                        // A terminal block is created at a free spot near that input. The result
                        // is null for operand types that are not terminals or for operands that
                        // fail validation, and then nothing is added.
                        newFB = CreateFunctionBlockForAutoInsertion(spec.Value.ToString(), fb, propertyNo);

                        if (newFB != null)
                        {
                            FunctionalBlockDiagram objFunctionalBlockDiagram = (FunctionalBlockDiagram) mainForm.GetActiveDocument();
                            EnumOperandTypes operandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(spec.Value.ToString());
                            FBD.CommonEnumerations.FBType fbOperandType = GetFBTerminalTypeFromOperand(operandType);
                            IFunctionBlockInfo functionBlockInfo = FBConfigurationManagement.FBConfigurationDataHandler.Instance.GetInstructionInfo(fbOperandType);

                            // Add FB to canvas
                            circuitDiagram.AddEntity(newFB, EnumEntityAddAction.MouseClick, true);
                            // The added block is recorded for undo as a deep clone, and it is
                            // pushed to the toolbox's recently used list under its terminal type.
                            circuitDiagram.AddItemForUndoRedoAction(Globals.FBD.FBDUndoRedoActionType.FBEntityAdd,
                                                                newFB.DeepClone());
                            
                            blockDiagram_UpdateRecentlyUsedList(functionBlockInfo);
                        }
                    }
                    // Rewiring happens whether or not a block was inserted. The old block is then
                    // looked up again, so the undo entry reflects the diagram after rewiring.
                    UpdateFunctionBlockWireConnections(spec);
                    if (spec.Property.Name.StartsWith(BlockNumber))
                    {
                        oldFB = circuitDiagram.GetFunctionBlockForDeviceAddress(circuitDiagram.SymbolTable.GetAllocationNumber(spec.Value.ToString()));
                    }
                    else
                    {
                        oldFB = circuitDiagram.GetFunctionBlockForDeviceAddress(fb.OperandStructure.AllocationNumber);
                    }
                    actionData =
                        new FBDDataClasses.UndoRedo.UndoRedoCommand.ActionData(new List<IFBEntity>() { fb }, oldFB.DeepClone());
                    circuitDiagram.AddItemForUndoRedoAction(Globals.FBD.FBDUndoRedoActionType.dtFunctionBlock,
                       actionData);
                }
                else if (sender is IFunctionBlock)
                {
                    // Edits other than Input_ and Output_ record the entry built before any
                    // change, when the sender is a function block.
                    circuitDiagram.AddItemForUndoRedoAction(Globals.FBD.FBDUndoRedoActionType.dtFunctionBlock,
                        actionData);
                }

            }

            SetEnableDisableForUndoRedoButtons();

        }

        private void UpdateFunctionBlockWireConnections(PropertySpecEventArgs propertySpecs)
        {
            #region Code for Handling Auto-insert in property sheet manager
            // The connector number comes from the property name in the same way as in
            // objPropertyHandler_OnDrawingEntityUpdation. Example: Output_1 gives 1 and Output_
            // gives 0.
            int sourcePropertyNo = 0;
            string[] sourcePropertyArray = propertySpecs.Property.Name.Split('_');


            if (sourcePropertyArray.Length > 1 && sourcePropertyArray[1] != string.Empty)
            {
                sourcePropertyNo = Convert.ToInt32(sourcePropertyArray[1]);
            }
            #endregion

            // The number from the property name always indexes the destination's inputs, and every
            // added wire leaves the source's output connector 0.
            FBDPropertySheetBase propertySheet = (FBDPropertySheetBase)objPropertyHandler.PropertyCollection;
            ICircuitDiagram circuitDiagram = mainForm.FBDScreenManager.GetMainCircuitDaigram();

            IFunctionBlock source = null;
            IFunctionBlock destination = null;

            // For an Input_ property, the edited block is the destination and the typed address
            // names the source. For Output_ it is the other way round. The address is looked up in
            // the form the blocks are named in (IncrementOperand): the sheet's T0000 is the timer T000.
            if (propertySpecs.Property.Name.StartsWith(Input))
            {
                source = circuitDiagram.GetFunctionBlockForDeviceAddress(GlobalFunctions.IncrementOperand(propertySpecs.Value.ToString(), 0));
                destination = propertySheet.FunctionBlock;
            }
            else
            {
                source = propertySheet.FunctionBlock;
                destination = circuitDiagram.GetFunctionBlockForDeviceAddress(GlobalFunctions.IncrementOperand(propertySpecs.Value.ToString(), 0));
            }
            if(!(propertySpecs.Property.Name.StartsWith(Input)))
            if (source == null || destination == null)
            {
                return;
            }
            if (!(propertySpecs.Property.Name.StartsWith(Input)))
                {
                    if (source == null || destination == null)
                    {
                        return;
                    }
                }
            WindLDR.ConfigurationManagement.ConfigurationManager.UseLDRFile = false;

            // An empty value only deletes the wire on that destination input. Any other value
            // deletes the existing wire and then adds one from source to destination, so the input
            // ends up with exactly the typed connection.
            if (propertySpecs.Value.Equals(string.Empty))
            {
                // Delete the existing wire
                DeleteWireAfterPropertySheetUpdation(circuitDiagram, source, destination, sourcePropertyNo, false);
            }
            else if (!(propertySpecs.Value).Equals(string.Empty))
            {
                 // Delete 
                 DeleteWireAfterPropertySheetUpdation(circuitDiagram, source, destination, sourcePropertyNo, false);
                //Add
                AddWireAfterPropertySheetUpdation(circuitDiagram,source,destination, sourcePropertyNo, false);

            }
            else
            {
                if (source == null || destination == null)
                {
                    return;
                }
                AddWireAfterPropertySheetUpdation(circuitDiagram,source, destination, sourcePropertyNo);
            }

            // After rewiring, the views are rebuilt, the sheet's block is selected again at its
            // rectangle's top-left, and the program is marked modified.
            ICircuitDiagramView selectedView = mainForm.FBDScreenManager.GetSelectedView(mainForm.GetActiveDocument().DiagramID);
            selectedView.CreateDrawingViews();

            Point tempPoint = new Point(propertySheet.FunctionBlock.BlockRectangle.X,propertySheet.FunctionBlock.BlockRectangle.Y);
            selectedView.ChangeSelectionArea(tempPoint,FBD.CommonEnumerations.EnumEntitySelectionCriteria.FunctionBlock);
            mainForm.FBDScreenManager.SetModifiedFlag(-1, true);
            mainForm.GetActiveDocument().Invalidate();
        }

        /// <summary>
        /// Adds a terminal block for operand in front of input propertyNumer of the block at
        /// blockNumber, but only when no block with that address exists yet. The recently used list
        /// is updated whenever a block could be created, even if it was not added.
        /// </summary>
        public override void AutoInsertTerminalFromDialog(string operand, string blockNumber, int propertyNumer)
        {
            ICircuitDiagram circuitDiagram = mainForm.FBDScreenManager.GetMainCircuitDaigram();
            IFunctionBlock destinationFunctionBlock = circuitDiagram.GetFunctionBlockForDeviceAddress(blockNumber);

            FunctionalBlockDiagram objFunctionalBlockDiagram = (FunctionalBlockDiagram)mainForm.GetActiveDocument();

            IFunctionBlock newFB = CreateFunctionBlockForAutoInsertion(operand, destinationFunctionBlock, propertyNumer);

            if (newFB != null)
            {
                EnumOperandTypes operandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(operand);
                FBD.CommonEnumerations.FBType fbOperandType = GetFBTerminalTypeFromOperand(operandType);
                IFunctionBlockInfo functionBlockInfo = FBConfigurationManagement.FBConfigurationDataHandler.Instance.GetInstructionInfo(fbOperandType);

                // Add FB to canvas
                if(circuitDiagram.GetFunctionBlockForDeviceAddress(operand) == null)
                {
                    // Unlike the property-sheet path, the undo entry here holds the block itself,
                    // not a deep clone.
                    circuitDiagram.AddEntity(newFB, EnumEntityAddAction.MouseClick, true);
                    circuitDiagram.AddItemForUndoRedoAction(Globals.FBD.FBDUndoRedoActionType.FBEntityAdd,
                                                        newFB);
                }
               
                blockDiagram_UpdateRecentlyUsedList(functionBlockInfo);
            }
        }

        /// <summary>
        /// Returns a new terminal block for operand, placed near input propertyNumber of
        /// destFunctionBlock, or null. An empty operand, a BLANK type, any type other than the six
        /// terminal kinds, or a failed operand check all give null.
        /// </summary>
        private IFunctionBlock CreateFunctionBlockForAutoInsertion(string operand, IFunctionBlock destFunctionBlock, int propertyNumber)
        {
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(-1);


            IFunctionBlock newFB = null;
            
            // Create new function block based on the operand type.
            EnumOperandTypes operandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(operand);

            if (operand.Length == 0 || operandType == EnumOperandTypes.BLANK)
            {
                return newFB;
            }

            if (operandType == EnumOperandTypes.EXTENDED_USEREXTENDED || 
                operandType == EnumOperandTypes.InputRelay ||
                operandType == EnumOperandTypes.INPUTRELAY_DECIMAL ||
                operandType == EnumOperandTypes.InputRegister ||
                operandType == EnumOperandTypes.INPUTREGISTER_DECIMAL ||
                operandType == EnumOperandTypes.OutputRelay)
            {
                // Input parameters - start
                FBD.CommonEnumerations.FBType fbTerminalType = GetFBTerminalTypeFromOperand(operandType);
                // This first block is only a size template: GetLocationForNewFB moves it around
                // while searching for a free spot. The real block is then created at the location
                // found.
                newFB = FBDDataClasses.FBProvider.Instance.GetFBFunctionBlock(fbTerminalType, new Point(0, 0));
                newFB.BlockNumber = GlobalFunctions.GetAllocationNumberValue(operand);
                // Input parameters - End

                // New function block
                newFB = FBDDataClasses.FBProvider.Instance.GetFBFunctionBlock(fbTerminalType, GetLocationForNewFB(newFB, destFunctionBlock, propertyNumber));

                // The operand is added to the symbol table, and its structure becomes the block's
                // operand before the block is validated.
                newFB.OperandStructure = FBDCompilationDeCompilation.CodeFile.FBDCodeFileReader.AddNewDeviceAddressToSymbolTable(symbolTable, operand);

                newFB.BlockNumber = GlobalFunctions.GetAllocationNumberValue(operand);

                TagOperand operandStructure = new TagOperand();
                operandStructure.AllocationNumber = operand;
                operandStructure.OperandNumber = 1;
                // The check runs against a one-element TagOperand array holding the operand as
                // operand number 1, with no data type.
                if (!HelperFunctions.ValidateOperands(newFB.FunctionBlockName, ((int)newFB.FunctionBlockType).ToString(), EnumDataTypes.NoDataType, true, new TagOperand[] { operandStructure }))
                {
                    newFB = null;
                }
            }

            return newFB;
        }

        /// <summary>
        /// Maps each of the six terminal operand kinds to its terminal block type. Every other kind
        /// maps to NONE.
        /// </summary>
        private FBD.CommonEnumerations.FBType GetFBTerminalTypeFromOperand(EnumOperandTypes operandType)
        {
            FBD.CommonEnumerations.FBType fbOperandType;

            switch (operandType)
            {
                case EnumOperandTypes.InputRelay:
                    {
                        fbOperandType = FBD.CommonEnumerations.FBType.INPUT;
                    }
                    break;

                case EnumOperandTypes.OutputRelay:
                    {
                        fbOperandType = FBD.CommonEnumerations.FBType.OUTPUT;
                    }
                    break;

                case EnumOperandTypes.EXTENDED_USEREXTENDED:
                    {
                        fbOperandType = FBD.CommonEnumerations.FBType.ExtendedConstContact;
                    }
                    break;

                case EnumOperandTypes.INPUTRELAY_DECIMAL:
                    {
                        fbOperandType = FBD.CommonEnumerations.FBType.InputRelayDecimal;
                    }
                    break;

                case EnumOperandTypes.InputRegister:
                    {
                        fbOperandType = FBD.CommonEnumerations.FBType.InputRegister;
                    }
                    break;

                case EnumOperandTypes.INPUTREGISTER_DECIMAL:
                    {
                        fbOperandType = FBD.CommonEnumerations.FBType.InputRegisterDecimal;
                    }
                    break;

                default:
                    {
                        fbOperandType = FBD.CommonEnumerations.FBType.NONE;
                    }
                    break;
            }

            return fbOperandType;
        }

        /// <summary>
        /// Searches first to the left of the destination input, then to the right of the
        /// destination block, for a spot where the new block's rectangle overlaps no entity.
        /// fbToBeAdded's rectangle and start position are moved as a side effect. If no spot is
        /// found, the result is (0, 0) without snap; with snap it is the last snapped left
        /// candidate, if any was tried.
        /// </summary>
        private Point GetLocationForNewFB(IFunctionBlock fbToBeAdded, IFunctionBlock destFunctionBlock, int propertyNumber)
        {
            ICircuitDiagram circuitDiagram = mainForm.FBDScreenManager.GetMainCircuitDaigram();
            FunctionalBlockDiagram ldrScreen = (FunctionalBlockDiagram)mainForm.GetActiveDocument();
            Point locationPoint = new Point(0, 0);

            // Break out condition if u have already made connections.
            Point tempPoint = destFunctionBlock.InputConnectors[propertyNumber].StartPosition;
            bool isPointFound = false;
            Rectangle blockRectangle = new Rectangle();

            // Left search in steps of 75. Example: input at X 400, block width 60, display X 0: it
            // runs while X > 135 and tries 325, 250, 175 and 100, stopping at the first free
            // rectangle.
            while (tempPoint.X > ldrScreen.DisplayRectangle.X + fbToBeAdded.BlockRectangle.Width + 75)
            {
                tempPoint.X = tempPoint.X - 75;

                blockRectangle = new Rectangle(tempPoint, new Size(fbToBeAdded.BlockRectangle.Width, fbToBeAdded.BlockRectangle.Height));
                fbToBeAdded.BlockRectangle = blockRectangle;

                // With snap on, the candidate is snapped by the document before the overlap test,
                // and locationPoint follows the snapped start on every try. Without snap,
                // locationPoint is set only when a free spot is found.
                if (FBDGlobalSettings.Settings.SnapToGrid)
                {
                    fbToBeAdded.StartPosition = tempPoint;
                    ldrScreen.UpdateFunctionalBlockCoordinate(fbToBeAdded);
                    locationPoint = (fbToBeAdded.StartPosition = fbToBeAdded.StartPosition);
                }

                IFBEntity entityTofind = circuitDiagram.GetEntityForCoOrdinate(fbToBeAdded.BlockRectangle);

                if (entityTofind == null)
                {
                    if (!FBDGlobalSettings.Settings.SnapToGrid)
                    {
                        locationPoint = tempPoint;
                    }

                    isPointFound = true;
                    break;
                }
            }

            if (!isPointFound)
            {
                tempPoint = destFunctionBlock.StartPosition;
                // Right search. Each step moves by the destination's width plus 75. Example:
                // destination at X 300, width 80, new width 60, display width 1000: it runs while
                // X < 865 and tries 455, 610, 765 and 920.
                while (tempPoint.X < ldrScreen.DisplayRectangle.Width - fbToBeAdded.BlockRectangle.Width - 75)
                {
                    tempPoint.X = tempPoint.X + destFunctionBlock.BlockRectangle.Width + 75;
                    blockRectangle = new Rectangle(tempPoint, new Size(fbToBeAdded.BlockRectangle.Width, fbToBeAdded.BlockRectangle.Height));
                    fbToBeAdded.BlockRectangle = blockRectangle;
                    fbToBeAdded.StartPosition = tempPoint;

                    if (FBDGlobalSettings.Settings.SnapToGrid)
                    {
                        ldrScreen.UpdateFunctionalBlockCoordinate(fbToBeAdded);
                    }

                    IFBEntity entityTofind = circuitDiagram.GetEntityForCoOrdinate(fbToBeAdded.BlockRectangle);

                    if (entityTofind == null)
                    {
                        locationPoint = fbToBeAdded.StartPosition;
                        break;
                    }
                }
            }

            return locationPoint;
        }

        /// <summary>
        /// Method to show the ScriptEditorForm
        /// </summary>
        /// <param name="selectedIndex">Index of the selected script</param>
        /// <returns>DialogResult</returns>
        public override int ShowScriptManagerDialog(int selectedIndex)
        {
            // Before the dialog opens, each script's NoOfTimesUsed is recounted from the UseScript
            // blocks in the circuit whose operand 0 is an A_Script address. The script list is
            // passed by ref, and the dialog's result is returned as an int.
            ICircuitDiagram circuit = mainForm.FBDScreenManager.GetMainCircuitDaigram();
            SortedList<int,IScript> scriptList = ((IProgramEditor)circuit).ScriptTable.GetScriptList;
            foreach (IScript scriptItem in scriptList.Values)
            {
                scriptItem.NoOfTimesUsed = 0;
                // enumerate all use-script FB in circuit
                foreach (var element in 
                    circuit.FBPElements.Where(element => element is IFunctionBlock && ((IFBEntity)(element as IFunctionBlock)).FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.UseScript) && GlobalFunctions.GetOperandType((element as IFunctionBlock).GetOperandStruct(0).AllocationNumber) == EnumOperandTypes.A_Script).Select(element => (IFunctionBlock)element).ToList())
                {
                    // The script address is read as an integer and compared with ScriptId.
                    // Example: two UseScript blocks with address "3" give script 3 a count of 2.
                    // The block query runs again for each script.
                    int value = Convert.ToInt32(element.GetOperandStruct(0).AllocationNumber);
                    if (scriptItem.ScriptId.Equals(value))
                    {
                        scriptItem.NoOfTimesUsed++;
                    }
                }
            }

            return mainForm.ScriptService.ShowScriptManagerDialog(ref scriptList, ScriptLauncher.WLR, selectedIndex);
        }

        private void DeleteWireAfterPropertySheetUpdation(ICircuitDiagram circuitDiagram, IFunctionBlock sourceFunctionBlock, IFunctionBlock destFunctionBlock, int propertyNumber, params bool[] canAddToUndoRedoStack)
        {
            // Nothing happens unless the destination input already has a wire. The source is the
            // source connector of the input's first wire.
            if (destFunctionBlock.InputConnectors[propertyNumber].ConnectedWireList.Count > 0)
            {
                FBDDataClasses.Wire.InputConnector destinationConnector = destFunctionBlock.InputConnectors[propertyNumber] as FBDDataClasses.Wire.InputConnector;
                IFBConnector sourceConnector = destinationConnector.ConnectedWireList[0].SourceConnector;
                IFBConnector destConnector = (IFBConnector)destinationConnector;
                IWire wire = circuitDiagram.GetWireFromConnectors(sourceConnector, destConnector);
                if (wire != null)
                {
                    List<IFBEntity> FBList = new List<IFBEntity>();
                    // A wire from a socket, or into a plug, brings the whole plug/socket pair with
                    // it. Both blocks and deep clones of the wires on both sides go into the undo
                    // list before the blocks are deleted.
                    if (wire.SourceConnector.FunctionBlockType == FBD.CommonEnumerations.FBType.SOCKET)
                    {
                        IFunctionBlock socket = wire.SourceConnector.FunctionBlock;
                        IFunctionBlock plug = ((PlugSocketEntity)socket).PartnerFB;
                        FBList.Add(socket);
                        FBList.Add(plug);
                        IWire plugWire = circuitDiagram.GetWireFromBlockAndConnectorNumber(((PlugSocketEntity)plug).SourceFB.FunctionBlockType, ((PlugSocketEntity)plug).SourceFB.BlockNumber, plug.InputConnectors[0].ConnectedWireList[0].SourceConnector.ConnectorNumber, plug.FunctionBlockType, plug.BlockNumber, 0);
                        IWire socketWire = circuitDiagram.GetWireFromBlockAndConnectorNumber(socket.FunctionBlockType, socket.BlockNumber, 0, ((PlugSocketEntity)socket).DestinationFB.FunctionBlockType, ((PlugSocketEntity)socket).DestinationFB.BlockNumber, socket.OutputConnectors[0].ConnectedWireList[0].EndConnector.ConnectorNumber);

                        FBList.Add(((IFBEntity)plugWire).DeepClone());
                        FBList.Add(((IFBEntity)socketWire).DeepClone());
                        circuitDiagram.DeleteSelectedEntity(socket);
                        circuitDiagram.DeleteSelectedEntity(plug);
                    }
                    else if (wire.EndConnector.FunctionBlockType == FBD.CommonEnumerations.FBType.PLUG)
                    {
                        IFunctionBlock plug = wire.EndConnector.FunctionBlock;
                        IFunctionBlock socket = ((PlugSocketEntity)plug).PartnerFB;
                        FBList.Add(socket);
                        IWire socketWire = circuitDiagram.GetWireFromBlockAndConnectorNumber(plug.FunctionBlockType, plug.BlockNumber, 0, ((PlugSocketEntity)plug).SourceFB.FunctionBlockType, ((PlugSocketEntity)plug).SourceFB.BlockNumber, plug.InputConnectors[0].ConnectedWireList[0].SourceConnector.ConnectorNumber);
                        IWire plugWire = circuitDiagram.GetWireFromBlockAndConnectorNumber(((PlugSocketEntity)socket).DestinationFB.FunctionBlockType, ((PlugSocketEntity)socket).DestinationFB.BlockNumber, socket.OutputConnectors[0].ConnectedWireList[0].EndConnector.ConnectorNumber, socket.FunctionBlockType, socket.BlockNumber, 0);
                        FBList.Add(((IFBEntity)plugWire).DeepClone());
                        FBList.Add(((IFBEntity)socketWire).DeepClone());
                        FBList.Add(plug);
                        
                        circuitDiagram.DeleteSelectedEntity(socket);
                        circuitDiagram.DeleteSelectedEntity(plug);
                    }
                    else
                    {
                        // A plain wire is the only entry in the undo list.
                        FBList.Add(wire);
                    }
                    circuitDiagram.DeleteSelectedEntity(wire);
                    FBDDataClasses.UndoRedo.UndoRedoCommand.ActionData actionData =
                            new FBDDataClasses.UndoRedo.UndoRedoCommand.ActionData(FBList);
                    // Deletions that involve a plug or socket are always recorded for undo. A
                    // plain wire is recorded only when no flag is passed or the first flag is
                    // true. Every call in HandleFBTypeChange and
                    // UpdateFunctionBlockWireConnections passes false.
                    if (wire.SourceConnector.FunctionBlockType == FBD.CommonEnumerations.FBType.SOCKET || wire.EndConnector.FunctionBlockType == FBD.CommonEnumerations.FBType.PLUG)
                    {
                        circuitDiagram.AddItemForUndoRedoAction(Globals.FBD.FBDUndoRedoActionType.dtWire,
                           actionData);
                    }
                    else if (canAddToUndoRedoStack.Count()==0 || canAddToUndoRedoStack[0])
                    {
                        circuitDiagram.AddItemForUndoRedoAction(Globals.FBD.FBDUndoRedoActionType.dtWire,
                           actionData);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a wire from the source's output connector 0 to input propertyNumber of the
        /// destination, and returns it. A null source returns null and adds nothing. The wire is
        /// recorded as FBEntityAdd only when no flag is passed or the first flag is true.
        /// </summary>
        private IWire AddWireAfterPropertySheetUpdation(ICircuitDiagram circuitDiagram, IFunctionBlock sourceFunctionBlock, IFunctionBlock destFunctionBlock, int propertyNumber, params bool[] canAddToUndoRedoStack)
        {
            if (sourceFunctionBlock == null)
            {
                return null;
            }

            FBDDataClasses.Wire.OutputConnector source = sourceFunctionBlock.OutputConnectors[0] as FBDDataClasses.Wire.OutputConnector;
            FBDDataClasses.Wire.InputConnector destination = destFunctionBlock.InputConnectors[propertyNumber] as FBDDataClasses.Wire.InputConnector;
            IWire newWire = new FBDDataClasses.Wire.Wire(source, destination);

            circuitDiagram.AddEntity(newWire, EnumEntityAddAction.MouseClick);

            if (canAddToUndoRedoStack.Count() == 0 || canAddToUndoRedoStack[0])
            {
                circuitDiagram.AddItemForUndoRedoAction(Globals.FBD.FBDUndoRedoActionType.FBEntityAdd,
                    newWire);
            }
            return newWire;
            
        }

        #region Enable Disable Buttons

        private void SetEnableDisableForUndoRedoButtons()
        {
            mainForm.EnableDisableUndoRedoToolstripButtons();
        }

        #endregion

        #region Cross Reference

        /// <summary>
        /// Method used to show Cross Reference dialog
        /// </summary>
        /// <param name="operand"> </param>
        /// <param name="isShowWindow"></param>
        public override void ShowCrossReferenceDialog(string operand, bool isShowWindow)
        {
            // Refreshes the cross reference with the diagram's exported data, then shows the given
            // operand or, when operand is empty, the selected block's address. A selected PLUG or
            // SOCKET ends the call before anything is shown or docked. Any exception is shown in a
            // message box.
            try
            {
                if (mainForm.GetActiveDocument() != null)
                {
                    int documentID = mainForm.GetActiveDocument().DiagramID;
                }
                ICircuitDiagram circuit = mainForm.FBDScreenManager.GetMainCircuitDaigram();
                // The cross reference data is the diagram's as it stands, as the FBD cross reference
                // command (3010) hands it on before showing an operand.
                TCE.TCEManager.Instance.RefreshCRWData(ExportCRWData());

                if (operand.Equals(string.Empty))
                {
                    // With nothing suitable selected, the default address I0000 in its
                    // language-specific form is shown.
                    string allocationNumber = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber("I0000");
                    //Getting Selected Element from Active View
                    IFBEntityView selectedCircuitElement =
                        mainForm.FBDScreenManager.GetSelectedCircuitElement(-1);

                    if (selectedCircuitElement != null && selectedCircuitElement.IsFunctionBlock)
                    {
                        if (selectedCircuitElement.AsFunctionBlock.FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.PLUG) ||
                            selectedCircuitElement.AsFunctionBlock.FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.SOCKET))
                        {
                            return;
                        }
                        allocationNumber = (selectedCircuitElement.AsFunctionBlock).OperandStructure.AllocationNumber;
                    }
                    try
                    {
                        // Errors from the cross reference display for a selection are only written
                        // to the console. The outer handler still catches errors from showing a
                        // given operand.
                        TCE.TCEManager.Instance.ShowCrossReference(allocationNumber, isShowWindow);
                    }
                    catch (Exception e)
                    {
                        System.Console.WriteLine("TCE Exception: " + e.Message);
                    }
                }
                else
                {
                    TCE.TCEManager.Instance.ShowCrossReference(operand, isShowWindow);
                }

                // To Dock the cross reference window.
                DockCrossRefWindow();
                // Shown from its command as the ladder's cross reference is.
                if (isShowWindow)
                {
                    // The cross reference window is docked on every call but shown only when
                    // isShowWindow is true.
                    mainForm.ShowHideDockContainer(Toolbars.CrossReference, true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Save the Cross reference for FBD
        /// </summary>
        /// <returns></returns>
        public override List<TCE.ICore.Data.DeviceInfo> SaveCrossReferenceFile()
        {
            ICircuitDiagram circuitDiagram = mainForm.FBDScreenManager.GetMainCircuitDaigram();
            // The path is rebuilt from the directory and file name of the diagram's FileName, so
            // it names the same file.
            string filePath = System.IO.Path.GetDirectoryName(((IProgramEditor)circuitDiagram).FileName) + System.IO.Path.DirectorySeparatorChar + System.IO.Path.GetFileName(((IProgramEditor)circuitDiagram).FileName);
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(-1);
            List<ICrossReferenceInformation> listCrossref = new List<ICrossReferenceInformation>();
            CrossReference crossRef = new CrossReference();

            // The diagram's symbols are processed once, and that single cross reference is written
            // with the symbol table. The serializer's device list is returned.
            crossRef.ProcessSymbolForFBD(circuitDiagram, symbolTable);

            // The diagram's cross reference (one program) is written.
            ICrossReferenceInformation xRef = crossRef.GetCrossReferenceData;
            listCrossref.Add(xRef);

            ISerializer serializer = new LadderSerialiser();
            return serializer.WriteCrossReferenceFile(filePath, symbolTable, listCrossref);
        }
        #endregion

        public override void RefreshPropertySheet(ISymbolTable symbolTable)
        {
            // Nothing is refreshed while the project is closing, and nothing happens when no
            // document is active.
            if (MainController.Instance.CurrentFileState == ProjectState.Closing)
            {
                return;
            }
            if (mainForm.GetActiveDocument() != null)
            {

                int documentID = mainForm.GetActiveDocument().DiagramID;
                IFunctionBlock element = mainForm.FBDScreenManager.GetSelectedFunctionBlock(documentID);

                if (element != null)
                {
                    RefreshPropertySheet(element, symbolTable);
                }
                else
                {
                    mainForm.PropertyWindow.SetPropertyGridDisplay(null, String.Empty);
                    mainForm.PropertyWindow.ShowPropertySheetMessage = false;
                }
            }
        }

        /// <summary>
        /// Reads a code file into a new diagram and symbol table, checks the project password when
        /// needed, and installs the table as ID -1 before opening the diagram through OnNewProgram.
        /// Afterwards it sets the document's paths, new-project flags, file history and script
        /// folder. Returns false when reading or the password check fails; a failed password also
        /// sets FileHistoryDlgResult to Abort.
        /// </summary>
        public override bool OpenFBDCodeFile(string codeFileName, bool isFromDownloader, string workingFolder, string temporaryCodeFile, ISerializer serializer)
        {
            bool status;
            string ProjectFileName = string.Empty;
            ISymbolTable symbolTable = CreateSymbolTable(0);

            ICircuitDiagram circuitDiagram = new CircuitDiagram(symbolTable);

            status = serializer.ReadCodeFile(temporaryCodeFile, symbolTable, 1, circuitDiagram, isUploadedCodeFile, true);
            if (status)
            {
                // The password is checked for uploaded code files, or when CheckProtectionMode
                // returns 0.
                if (isUploadedCodeFile || circuitDiagram.GetPlc().CheckProtectionMode(circuitDiagram) == 0)
                {
                    status = VerifyProjectPassword(ArchiveManager.LoadProjectPassword());

                    if (!status)
                    {
                        mainForm.FileHistoryDlgResult = DialogResult.Abort;
                    }
                }
            }
            if (!status)
            {
                return false;
            }

            // The table takes ID -1 so that CreateCircuitDiagramCanvas, called from OnNewProgram
            // with createNewInstance false, picks it up. The ID is then changed to the new
            // document's DiagramID.
            symbolTable.SymbolTableID = -1;
            mainForm.TagManager.DeleteSymbolTable(-1);
            mainForm.TagManager.AddSymbolTable(symbolTable);

            GlobalFunctions.ProgramType = FT1AProgramType.FunctionBlockDiagram;
            LDRDocument newPage = null;
            MainController.Instance.OnNewProgram(false, circuitDiagram, string.Empty, false);
            newPage = mainForm.GetActiveDocument();
            
            symbolTable.SymbolTableID = newPage.DiagramID;

            
            newPage.TemporaryFolderPath = workingFolder;
            lastOpenedFileExtension = ".cod";
            // An uploaded code file is always treated as a new, unsaved file. The branches below
            // may still override this.
            circuitDiagram.IsFileNew = isUploadedCodeFile ? isUploadedCodeFile : (circuitDiagram).IsFileNew;

            if (newPage != null)
            {
                ProjectFileName = Path.ChangeExtension(circuitDiagram.FileName, ".pjw");
                // After an upload, only the file name is kept as FilePath and the upload flag is
                // cleared, so the next open takes the other branch. Otherwise the full .pjw path
                // beside the code file is used, and a file from the downloader counts as a new
                // project.
                if (isProgramUploaded)
                {
                    newPage.FilePath = Path.GetFileName(ProjectFileName);
                    circuitDiagram.SavedFilePath = newPage.FilePath;
                    SetApplicationTitleText(newPage.FilePath);                    
                    isProgramUploaded = false;
                }
                else
                {
                    newPage.FilePath = Path.GetFullPath(Path.ChangeExtension(codeFileName, ".pjw"));
                    circuitDiagram.SavedFilePath = newPage.FilePath;
                    SetApplicationTitleText(newPage.FilePath); 
                    if(!isFromDownloader)
                    { 
                        newPage.IsNewProject = false;
                        circuitDiagram.IsFileNew = false;
                    }
                    else
                    {
                        newPage.IsNewProject = true;
                        circuitDiagram.IsFileNew = true;
                    }
                }

                newPage.Text = xmlResourceManager.GetMLString("MAIN_CIRCUIT_0");
                // FileName points at the .pjw name inside the working folder given as
                // TemporaryFolderPath.
                circuitDiagram.FileName = newPage.TemporaryFolderPath + Path.GetFileName(ProjectFileName);

                if (circuitDiagram.CustomMonitorList.Count != 0)
                {
                    RebuildAllCustomMonitorMenuItems();
                }
            }

            // The file is added to the history only for code files that are neither uploaded nor
            // from the downloader, and not for the FJ1GE_Application invoker.
            if (mainForm.Invoker != TALVINIAApplications.FJ1GE_Application && !isUploadedCodeFile & !isFromDownloader)
            {
                mainForm.AddToFileHistory(codeFileName);
            }

            mainForm.EnableOnlineEditButton();
            mainForm.ProjectWindow.SetFileName(newPage.FilePath);
            mainForm.ProjectWindow.UpdateCustomHTMLNode();
            mainForm.SetMainContextMenuBarEnableDisable(true);
            mainForm.SetMonitoringContextMenuBarEnableDisable(true);

            InitializeTagCommentEditor(circuitDiagram, AutoCommentImport.CommentAndBatchfile);
            RefreshWCFOperandCombo();
            ResetConnectionAndProtocol();
            mainForm.ProjectWindow.UpdateAllProgramNodes();
            mainForm.InfoWindow.ShowErrorMessages(false);
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                if (mainForm.ScriptService == null)
                {
                    INIFile iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
                    mainForm.ScriptService = ScriptService.Instance;
                    mainForm.ScriptService.PrepareScriptManager(iniFile.ReadValue("Display", "ScriptFunctionList", true));
                }
                CreateScriptFolder(circuitDiagram);
            }

            return status;
        }

        #region Verify program
        /// <summary>
        /// Execute Verify( compare ) for programs
        /// </summary>
        public override void ExecuteVerifyProgram()
        {
            // A new dialog manager is used for each verify. Conversion of the main or a given
            // circuit, custom HTML comparison and bin-file extraction are handed to it as
            // delegates before the verify dialog is shown.
            ICircuitDiagram circuit = mainForm.FBDScreenManager.GetMainCircuitDaigram();
            dialogManager tempManager = new dialogManager();
            ((IDialogManager)tempManager).DelConvertCircuitToCodeFile += ConvertFBDToCodeFile;
            ((IDialogManager)tempManager).CompareCustomHTMLDel += CompareCustomHTMLData;
            ((IDialogManager)tempManager).ExtractMPFS2BinFileDel += ExtractMPFS2BinFile;
            ((IDialogManager)tempManager).DelConvertSpecifiedCircuitToCodeFile += ConvertSpecifiedFBDToCodeFile;
            ((IDialogManager)tempManager).ShowVerifyProgramDialog(mainForm, circuit);
        }

        /// <summary>
        /// Converts the given circuit and writes it to codeFileName. Unlike ConvertFBDToCodeFile,
        /// the message list is not cleared here, so errors already in it also fail this conversion.
        /// The file is written only when no error is logged. A failed write is logged and reported
        /// as false.
        /// </summary>
        private bool ConvertSpecifiedFBDToCodeFile(IProgramEditor circuit, bool convertWithComments, string codeFileName)
        {
            var codeFile = FBDCompilationDeCompilation.FBDCodeFileObjectCreator.Instance.GetCodeFileObject((ICircuitDiagram)circuit, ((ICircuitDiagram)circuit).GetPlc());
            ConvertScriptsToMnemonics(circuit);
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(-1);
            var codeBuffer = new DataBuffer();
            codeFile.WriteCircuitDiagramToCodeFile(codeBuffer, convertWithComments, true);

            Func<bool> saveFile = () =>
            {
                try
                {
                    LadderSerialiser.WriteFile(((ICircuitDiagram)circuit).GetPlc().GetPLCType(), codeFileName, codeBuffer.GetDataBuffer());
                    return true;
                }
                catch (Exception ex)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                    return false;
                }

            };

            if (MessageHandler.GetCurrentMessageList().Count(Severity.Error) > 0 || !saveFile())
            {
                MessageBox.Show(xmlResourceManager.GetMLString("CONVERSION_FORM_FBD_TO_CODE_FI_0", "Conversion form FBD to code file failed") + Environment.NewLine + Environment.NewLine +
                xmlResourceManager.GetMLString("IDS_LadderToMnemonic_001", "Code file not created"),
                xmlResourceManager.GetMLString("FBD_TO_CODE_FILE_0", "FBD To Code File"),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
        #endregion

        #region Print
        /// <summary>
        ///  Function to print the entire FBD 
        /// </summary>
        public override void PrintDocument()
        {
            // Each print action builds its own PrintManagementFBD for the main form.
            PrintManagementFBD printManager = new PrintManagementFBD(mainForm);
            printManager.PrintDocument();
        }

        /// <summary>
        /// Function to Print Preview the entire FBD 
        /// </summary>
        public override void PrintPreview()
        {
            PrintManagementFBD printManager = new PrintManagementFBD(mainForm);
            printManager.PrintPreview();
        }

        /// <summary>
        /// Function to have a print setting before FBD print or print preview 
        /// </summary>
        public override bool PrintSettings()
        {
            PrintManagementFBD printManager = new PrintManagementFBD(mainForm);
            if ((printManager.PrintSettings()) == true)
            {
                // Confirmed print settings mark the project modified. SetModifiedFlag ignores the
                // ID passed and always flags diagram -1.
                SetModifiedFlag(mainForm.FBDScreenManager.GetMainCircuitDaigram().ID, true); 
                return true;
            }
            return false;

        }

        #endregion Print
        #endregion
    }
}
