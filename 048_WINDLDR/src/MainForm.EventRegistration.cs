/*
 * Connects the main form to the ribbon user controls that host its ladder, font, zoom, window and
 * screen-editing commands, and implements the calls that NV4 makes into this process to open a
 * project, show settings dialogs and write a project file. Handlers are attached through a
 * detach-then-attach pattern, so calling a wiring method again does not add a second copy of the
 * same handler; the FBD path only detaches. Each NV4-facing method returns an NV4IFReturnValue
 * code and turns exceptions into an error-log entry instead of throwing. Each of those methods
 * also records its arguments and result in the interface log from a finally block. The second part
 * handles screen-editor ribbon commands: layer visibility, dock-window toggles, drawing-tool
 * selection, and increment settings that are saved to NV4PREFERENCES.INI and, for some of them,
 * copied into WindOINV4OptionsCDC.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Description;
using WINDLDR.Properties;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.UserControls;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.DialogManager;
using WindLDR.TagManager;
using WindLDR.CommonInterfaces.TagManager;

using CommonClasses.DataClasses.ErrorLogHandler;

using DevComponents.DotNetBar;
using DevComponents.Editors;


using ICSharpCode.SharpZipLib.Zip;



using MonitorSimulationManager;
using WindOINV4.WCFNetNamedPipeService;
using WindOINV3.DialogEventHandlers;

using WindLDR.DataClasses.PLCs.FunctionAreaSettings;


using System.ServiceModel.Activation;
using System.Runtime.CompilerServices;
using Enums = WindLDR.Globals.Enums;
#endregion Using Directives

namespace WINDLDR
{
    /// <summary>
    /// Main form class
    /// </summary>
    #region Class MainForm
#pragma warning disable CS0659, CS0661, CS8765
    public partial class MainForm : Office2007RibbonForm, IWindLDRServerToNV, IWindLDRServerToWindLDR, IWindLDRServerToSimulator
#pragma warning restore CS0659, CS0661, CS8765
    {
        #region Studio Controls Setup

        /// <summary>
        /// Each handler is removed before it is added. Removing a delegate that is not subscribed
        /// does nothing, so the first call simply attaches the handlers. A repeat call does not
        /// make one checkbox toggle run its handler twice.
        /// </summary>
        private void SetShowHideControlEvents()
        {
            UCShowHide.cbxTagName.CheckedChanged -= cbxTagName_CheckedChanged;
            UCShowHide.cbxAllocationNo.CheckedChanged -= cbxAllocationNo_CheckedChanged;
            UCShowHide.cbxMnemonics.CheckedChanged -= cbxMnemonics_CheckedChanged;
            UCShowHide.ribShowHide.DialogLauncherMouseDown -= ribShowHide_DialogLauncherMouseDown;

            UCShowHide.cbxTagName.CheckedChanged += cbxTagName_CheckedChanged;
            UCShowHide.cbxAllocationNo.CheckedChanged += cbxAllocationNo_CheckedChanged;
            UCShowHide.cbxMnemonics.CheckedChanged += cbxMnemonics_CheckedChanged;
            UCShowHide.ribShowHide.DialogLauncherMouseDown += ribShowHide_DialogLauncherMouseDown;
        }

        /// <summary>
        /// The properties below pass straight through to items owned by UCLadder. They let the
        /// form's code reach ladder ribbon items without naming the user control, and they return
        /// whatever instance UCLadder holds at the time of the call.
        /// </summary>
        private ButtonItem ButtonNoOfColumns
        {
            get { return UCLadder.lblNoOfColumns; }
        }

        private IntegerInput IntInputCommentLines
        {
            get { return UCLadder.nudCommentLines; }
        }

        private IntegerInput IntInputLineWidth
        {
            get { return UCLadder.nudLineWidth; }
        }

        private WindLDR.UserControls.NumericUpDown IntInputNoOfColumns
        {
            get { return UCLadder.nudNoOfColumns; }
        }

        private ButtonItem ButtonCommentLines
        {
            get { return UCLadder.lblCommentLines; }
        }

        private ButtonItem ButtonLineWidth
        {
            get { return UCLadder.lblLineWidth; }
        }

        private ItemContainer ItemContainerNoOfColumns
        {
            get { return UCLadder.itemContainerNoOfColumns; }
        }

        private ItemContainer ItemContainer21
        {
            get { return UCLadder.itemContainer21; }
        }

        private ControlContainerItem NumberOfColumnsControlContainer
        {
            get { return UCLadder.noOfColumnsControlContainer; }
        }

        private ItemContainer ItemContainerLineWidth
        {
            get { return UCLadder.itemContainerLineWidth; }
        }
        private ControlContainerItem LineWidthControlContainer
        {
            get { return UCLadder.lineWidthControlContainer; }
        }
        private ItemContainer ItemContainerCommentLines
        {
            get { return UCLadder.itemContainerCommentLines; }
        }
        private ControlContainerItem CommentLinesControlContainer
        {
            get { return UCLadder.commentLinesControlContainer; }
        }

        private RibbonBar RibBarLadder
        {
            get { return UCLadder.ribLadder; }
        }

        /// <summary>
        /// Uses the same remove-then-add pattern as the show/hide wiring, covering the three
        /// numeric inputs and the ribbon bar's dialog launcher.
        /// </summary>
        private void SetLadderControlEvents()
        {
            UCLadder.nudCommentLines.ValueChanged -= nudCommentLines_ValueChanged;
            UCLadder.nudLineWidth.ValueChanged -= nudLineWidth_ValueChanged;
            UCLadder.nudNoOfColumns.ValueChanged -= nudNoOfColumns_ValueChanged;
            UCLadder.ribLadder.DialogLauncherMouseDown -= ribLadder_DialogLauncherMouseDown;

            UCLadder.nudCommentLines.ValueChanged += nudCommentLines_ValueChanged;
            UCLadder.nudLineWidth.ValueChanged += nudLineWidth_ValueChanged;
            UCLadder.nudNoOfColumns.ValueChanged += nudNoOfColumns_ValueChanged;
            UCLadder.ribLadder.DialogLauncherMouseDown += ribLadder_DialogLauncherMouseDown;
        }

        /// <summary>
        /// These pass-throughs expose UCFont's items. None of them attaches a handler; the only
        /// font event wired in this part is the dialog launcher below.
        /// </summary>
        private ComboBoxItem CmbFontName
        {
            get { return UCFont.cmbFontName; }
        }

        private ButtonItem ButtonFontUnderline
        {
            get { return UCFont.btnFontUnderline; }
        }

        private ButtonItem ButtonFontItalic
        {
            get { return UCFont.btnFontItalic; }
        }

        private ButtonItem ButtonFontBold
        {
            get { return UCFont.btnFontBold; }
        }

        private ComboBoxItem CmbFontSize
        {
            get { return UCFont.cmbFontSize; }
        }

        /// <summary>
        /// Each ComboItemN property returns the UCFont item with the same number. The item contents
        /// are set inside UCFont, not here.
        /// </summary>
        private ComboItem ComboItem1
        {
            get { return UCFont.comboItem1; }
        }

        private ComboItem ComboItem2
        {
            get { return UCFont.comboItem2; }
        }

        private ComboItem ComboItem3
        {
            get { return UCFont.comboItem3; }
        }

        private ComboItem ComboItem4
        {
            get { return UCFont.comboItem4; }
        }

        private ComboItem ComboItem5
        {
            get { return UCFont.comboItem5; }
        }

        private ComboItem ComboItem6
        {
            get { return UCFont.comboItem6; }
        }

        private ComboItem ComboItem7
        {
            get { return UCFont.comboItem7; }
        }

        private ComboItem ComboItem8
        {
            get { return UCFont.comboItem8; }
        }

        private ComboItem ComboItem9
        {
            get { return UCFont.comboItem9; }
        }

        private ComboItem ComboItem10
        {
            get { return UCFont.comboItem10; }
        }

        private ComboItem ComboItem11
        {
            get { return UCFont.comboItem11; }
        }

        private ComboItem ComboItem12
        {
            get { return UCFont.comboItem12; }
        }

        private ComboItem ComboItem13
        {
            get { return UCFont.comboItem13; }
        }

        private ComboItem ComboItem14
        {
            get { return UCFont.comboItem14; }
        }

        private ComboItem ComboItem15
        {
            get { return UCFont.comboItem15; }
        }

        private ComboItem ComboItem16
        {
            get { return UCFont.comboItem16; }
        }

        private ItemContainer ItemContainerFontName
        {
            get { return UCFont.itemContainerFontName; }
        }

        private ItemContainer ItemContainerFont
        {
            get { return UCFont.itemContainerFont; }
        }

        private RibbonBar RibFont
        {
            get { return UCFont.ribFont; }
        }

        /// <summary>
        /// Only the ribbon bar's dialog launcher is wired here. The name, size and style items
        /// exposed above get no handlers from this method.
        /// </summary>
        private void SetFontControlEvents()
        {
            UCFont.ribFont.DialogLauncherMouseDown -= ribFont_DialogLauncherMouseDown;
            UCFont.ribFont.DialogLauncherMouseDown += ribFont_DialogLauncherMouseDown;
        }

        private ButtonItem ButtonZoom
        {
            get { return UCZoom.btnZoom; }
        }

        private ButtonItem ButtonZoomRungWidth
        {
            get { return UCZoom.btnZoomRungWidth; }
        }

        private RibbonBar RibZoom
        {
            get { return UCZoom.ribZoom; }
        }

        /// <summary>
        /// Goes through RegisterButtonClickEvent, so the two zoom buttons get the same
        /// duplicate-safe attachment as the other ribbon groups.
        /// </summary>
        private void SetZoomControlEvents()
        {
            RegisterButtonClickEvent(UCZoom.btnZoom, new EventHandler(btnZoom_Click));
            RegisterButtonClickEvent(UCZoom.btnZoomRungWidth, new EventHandler(btnZoomRungWidth_Click));
        }

        private ButtonItem ButtonCloseAll
        {
            get { return UCWindow.btnCloseAll; }
        }

        private ButtonItem ButtonWindowCapture
        {
            get { return UCWindow.btnWindowCapture; }
        }

        private ItemContainer ItemContainerWindow
        {
            get { return UCWindow.itemContainerWindow; }
        }

        private RibbonBar RibWindow
        {
            get { return UCWindow.ribWindow; }
        }

        /// <summary>
        /// Uses the same helper as the zoom group, for the Close All and window-capture buttons.
        /// </summary>
        private void SetWindowControlEvents()
        {
            RegisterButtonClickEvent(UCWindow.btnCloseAll, new EventHandler(btnCloseAll_Click));
            RegisterButtonClickEvent(UCWindow.btnWindowCapture, new EventHandler(btnWindowCapture_Click));
        }

        /// <summary>
        /// A new EventHandler built from the same target and method compares equal to one added
        /// earlier. Because of that, the fresh delegate each caller builds still removes an
        /// existing subscription before adding one back.
        /// </summary>
        private void RegisterButtonClickEvent(ButtonItem button, EventHandler eventHandler)
        {
            button.Click -= eventHandler;
            button.Click += eventHandler;
        }

        /// <summary>
        /// The three calls only detach handlers from the editing, bookmark and find buttons; none
        /// of them attaches anything. Afterwards, clicks on those buttons no longer reach the
        /// ladder handlers listed in them.
        /// </summary>
        private void UnRegisterControlEventsForFBD()
        {
            SetEditingControlEventsForFBD();
            SetBookmarkControlEventsForFBD();
            SetFindControlEventsForFBD();
        }

        /// <summary>
        /// Some buttons share one handler: btnAppend and btnAppendLadderLine both use
        /// btnAppendLadderLine_Click, and btnInsert and btnInsertLadderLine both use
        /// btnInsertLadderLine_Click. btnSelectRung belongs to userInstr rather than userEditing.
        /// </summary>
        private void SetEditingControlEventsForFBD()
        {
            DeRegisterButtonClickEvent(userInstr.btnSelectRung, new EventHandler(btnSelectRung_Click));
            DeRegisterButtonClickEvent(userEditing.btnEditCoil, new EventHandler(btnEditCoil_Click));
            DeRegisterButtonClickEvent(userEditing.btnDeleteLadderLine, new EventHandler(btnDeleteLadderLine_Click));
            DeRegisterButtonClickEvent(userEditing.btnDeleteColumn, new EventHandler(btnDeleteColumn_Click));
            DeRegisterButtonClickEvent(userEditing.btnDeleteRung, new EventHandler(btnDeleteRung_Click));
            DeRegisterButtonClickEvent(userEditing.btnAppendLadderLine, new EventHandler(btnAppendLadderLine_Click));
            DeRegisterButtonClickEvent(userEditing.btnAppend, new EventHandler(btnAppendLadderLine_Click));
            DeRegisterButtonClickEvent(userEditing.btnAppendColumn, new EventHandler(btnAppendColumn_Click));
            DeRegisterButtonClickEvent(userEditing.btnAppendRung, new EventHandler(btnAppendRung_Click));
            DeRegisterButtonClickEvent(userEditing.btnInsertLadderLine, new EventHandler(btnInsertLadderLine_Click));
            DeRegisterButtonClickEvent(userEditing.btnInsert, new EventHandler(btnInsertLadderLine_Click));
            DeRegisterButtonClickEvent(userEditing.btnInsertColumn, new EventHandler(btnInsertColumn_Click));
            DeRegisterButtonClickEvent(userEditing.btnInsertRung, new EventHandler(btnInsertRung_Click));
            DeRegisterButtonClickEvent(userEditing.btnSplitRung, new EventHandler(btnSplitRung_Click));
            DeRegisterButtonClickEvent(userEditing.btnJoinRung, new EventHandler(btnJoinRung_Click));
            DeRegisterButtonClickEvent(userEditing.btnEnableDisableRung, new EventHandler(btnEnableDisableRung_Click));
            DeRegisterButtonClickEvent(userEditing.btnIncrementCoil, new EventHandler(btnIncrementCoil_Click));
            DeRegisterButtonClickEvent(userEditing.btnDecrementCoil, new EventHandler(btnDecrementCoil_Click));
            DeRegisterButtonClickEvent(userEditing.btnSwitchCoil, new EventHandler(btnSwitchCoil_Click));
            DeRegisterButtonClickEvent(userEditing.btnEditRungComment, new EventHandler(btnEditRungComment_Click));
        }

        /// <summary>
        /// The jump and set popup buttons share the btnSetBookmark_PopupOpen handler. The numbered
        /// buttons 0 through 9 share JumptoBookmark_OnClick or SetBookmark_OnClick. Removing a
        /// handler that is not attached leaves the event unchanged, so repeated removals here do no
        /// harm.
        /// </summary>
        private void SetBookmarkControlEventsForFBD()
        {
            userBookmark.btnJumpToBookmark.PopupOpen -= new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(btnSetBookmark_PopupOpen);
            userBookmark.btnSetBookmark.PopupOpen -= new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(btnSetBookmark_PopupOpen);
            userBookmark.btnJumpToBookmark.PopupOpen -= new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(btnSetBookmark_PopupOpen);
            userBookmark.btnSetBookmark.PopupOpen -= new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(btnSetBookmark_PopupOpen);
            DeRegisterButtonClickEvent(userBookmark.btnJumpToBookmark0, new EventHandler(this.JumptoBookmark_OnClick));
            DeRegisterButtonClickEvent(userBookmark.btnJumpToBookmark1, new EventHandler(this.JumptoBookmark_OnClick));
            DeRegisterButtonClickEvent(userBookmark.btnJumpToBookmark1, new EventHandler(this.JumptoBookmark_OnClick));
            DeRegisterButtonClickEvent(userBookmark.btnJumpToBookmark2, new EventHandler(this.JumptoBookmark_OnClick));
            DeRegisterButtonClickEvent(userBookmark.btnJumpToBookmark3, new EventHandler(this.JumptoBookmark_OnClick));
            DeRegisterButtonClickEvent(userBookmark.btnJumpToBookmark4, new EventHandler(this.JumptoBookmark_OnClick));
            DeRegisterButtonClickEvent(userBookmark.btnJumpToBookmark5, new EventHandler(this.JumptoBookmark_OnClick));
            DeRegisterButtonClickEvent(userBookmark.btnJumpToBookmark6, new EventHandler(this.JumptoBookmark_OnClick));
            DeRegisterButtonClickEvent(userBookmark.btnJumpToBookmark7, new EventHandler(this.JumptoBookmark_OnClick));
            DeRegisterButtonClickEvent(userBookmark.btnJumpToBookmark8, new EventHandler(this.JumptoBookmark_OnClick));
            DeRegisterButtonClickEvent(userBookmark.btnJumpToBookmark9, new EventHandler(this.JumptoBookmark_OnClick));
            DeRegisterButtonClickEvent(userBookmark.btnSetBookmark0, new EventHandler(this.SetBookmark_OnClick));
            DeRegisterButtonClickEvent(userBookmark.btnSetBookmark1, new EventHandler(this.SetBookmark_OnClick));
            DeRegisterButtonClickEvent(userBookmark.btnSetBookmark2, new EventHandler(this.SetBookmark_OnClick));
            DeRegisterButtonClickEvent(userBookmark.btnSetBookmark3, new EventHandler(this.SetBookmark_OnClick));
            DeRegisterButtonClickEvent(userBookmark.btnSetBookmark4, new EventHandler(this.SetBookmark_OnClick));
            DeRegisterButtonClickEvent(userBookmark.btnSetBookmark5, new EventHandler(this.SetBookmark_OnClick));
            DeRegisterButtonClickEvent(userBookmark.btnSetBookmark6, new EventHandler(this.SetBookmark_OnClick));
            DeRegisterButtonClickEvent(userBookmark.btnSetBookmark7, new EventHandler(this.SetBookmark_OnClick));
            DeRegisterButtonClickEvent(userBookmark.btnSetBookmark8, new EventHandler(this.SetBookmark_OnClick));
            DeRegisterButtonClickEvent(userBookmark.btnSetBookmark9, new EventHandler(this.SetBookmark_OnClick));
            DeRegisterButtonClickEvent(userBookmark.btnNewBookmark, new EventHandler(btnNewBookmark_Click));
        }

        /// <summary>
        /// The main and secondary Find and Replace buttons each share one handler, and btnGoto maps
        /// to btnLineJump_Click.
        /// </summary>
        private void SetFindControlEventsForFBD()
        {
            DeRegisterButtonClickEvent(userFind.btnGoto, new EventHandler(btnLineJump_Click));
            DeRegisterButtonClickEvent(userFind.btnReplaceMain, new EventHandler(btnReplace_Click));
            DeRegisterButtonClickEvent(userFind.btnReplace, new EventHandler(btnReplace_Click));
            DeRegisterButtonClickEvent(userFind.btnInvertNONC, new EventHandler(btnInvertNONC_Click));
            DeRegisterButtonClickEvent(userFind.btnFindMain, new EventHandler(btnFind_Click));
            DeRegisterButtonClickEvent(userFind.btnFind, new EventHandler(btnFind_Click));
            DeRegisterButtonClickEvent(userFind.btnFindInstruction, new EventHandler(btnFindInstruction_Click));            
        }

        /// <summary>
        /// Only removes. If the delegate is not in the invocation list, the event stays as it was,
        /// so calling this on a button that has no such subscription does nothing.
        /// </summary>
        private void DeRegisterButtonClickEvent(ButtonItem button, EventHandler eventHandler)
        {
            button.Click -= eventHandler;
        }      

        /// <summary>
        /// Entry point for NV4. fileName may name a file or a folder; if it names an existing file,
        /// its folder is searched. The first *.pjw that Directory.GetFiles returns is used, and
        /// *.cod files are tried only when no .pjw exists. For example, a folder holding a.cod and
        /// b.pjw opens b.pjw. After the path is chosen, the method branches on the PLC name.
        /// </summary>
        public WindLDRInit OpenWindLDRProject(int nv4Handle, string fileName, int plcType)
        {
            // All three fields are set before the try block. Every early return and the finally
            // log therefore see a defined result: this process's id, the communicator's handle,
            // and Success until a step fails.
            WindLDRInit res;
            string projectPath = string.Empty;

            res.processID = Process.GetCurrentProcess().Id;
            res.handle = CommunicationManager.TCE.NV4Communicator.Instance.WindLDRHandler;
            res.errcode = NV4IFReturnValue.Success;

            try
            {
                // GetPLCName turns the numeric type into the name that the branches below compare
                // against. An empty or null name means the type is not recognised, and the method
                // returns ArgumentError before touching any project.
                string memberfield_PLCType = CommunicationManager.TCE.NV4Communicator.Instance.GetPLCName(plcType);
                if (string.IsNullOrEmpty(memberfield_PLCType))
                {
                    res.errcode = NV4IFReturnValue.ArgumentError;
                    return res;
                }

                // An empty fileName skips the whole search, so projectPath stays empty and that
                // empty string becomes OpenFileName. A null fileName passes this test, and
                // Directory.GetFiles then throws; the catch block turns that into UnknownError.
                if (fileName != string.Empty)
                {
                    string infobasePath = fileName;
                    // A path that is not an existing file is used as a folder as given. A folder
                    // that does not exist makes GetFiles throw, which the catch block reports as
                    // UnknownError.
                    if (File.Exists(infobasePath))
                    {
                        infobasePath = System.IO.Path.GetDirectoryName(infobasePath);
                    }

                    string extension = string.Empty;
                    foreach (string fileNameWithExtension in Directory.GetFiles(infobasePath, "*.pjw"))
                    {
                        // A search pattern with a three-letter extension such as *.pjw also
                        // matches longer extensions that begin with those letters, for example
                        // x.pjwbak. The exact extension is therefore compared after lowercasing,
                        // so PROJ.PJW still counts.
                        extension = System.IO.Path.GetExtension(fileNameWithExtension).ToLowerInvariant();
                        if (extension == ".pjw")
                        {
                            projectPath = fileNameWithExtension;
                            break;
                        }
                    }

                    if (string.IsNullOrEmpty(projectPath))
                    {
                        // The .cod search runs only when no .pjw was found, and it uses the same
                        // exact-extension filter.
                        foreach (string fileNameWithExtension in Directory.GetFiles(infobasePath, "*.cod"))
                        {
                            extension = System.IO.Path.GetExtension(fileNameWithExtension).ToLowerInvariant();
                            if (extension == ".cod")
                            {
                                projectPath = fileNameWithExtension;
                                break;
                            }
                        }
                    }

                    // Neither kind of file exists in the folder, so the caller gets ArgumentError
                    // and nothing is opened.
                    if (string.IsNullOrEmpty(projectPath))
                    {
                        res.errcode = NV4IFReturnValue.ArgumentError;
                        return res;
                    }

                    // These last guards also return ArgumentError, for a path whose extension is
                    // neither .pjw nor .cod or that no longer exists on disk.
                    extension = System.IO.Path.GetExtension(projectPath).ToLowerInvariant();
                    if (extension != ".pjw" && extension != ".cod")
                    {
                        res.errcode = NV4IFReturnValue.ArgumentError;
                        return res;
                    }

                    if (!System.IO.File.Exists(projectPath))
                    {
                        res.errcode = NV4IFReturnValue.ArgumentError;
                        return res;
                    }
                }

                // Stored on the shared communicator before any PLC-specific open call below runs.
                // When fileName was empty, the stored value is empty.
                CommunicationManager.TCE.NV4Communicator.Instance.OpenFileName = projectPath;

                // For FT2A Touch and FT1J, the current project is closed first. If the close
                // fails, the result becomes UnknownError, but the open is still attempted; if the
                // open fails, the result is also UnknownError. The as-cast gives null when the
                // main controller is of another type, and the call on it then throws into the
                // catch block.
                if ("FT2A Touch" == memberfield_PLCType)
                {
                    if (!CloseProject(CloseReason.UserClosing))
                    {
                        res.errcode = NV4IFReturnValue.UnknownError;
                    }

                    if (!(MainController.Instance as LDRFT2ATouchMainController).OpenNV4File())
                    {
                        res.errcode = NV4IFReturnValue.UnknownError;
                    }
                }
                else if ("FT1J" == memberfield_PLCType)
                {
                    if (!CloseProject(CloseReason.UserClosing))
                    {
                        res.errcode = NV4IFReturnValue.UnknownError;
                    }

                    if (!(MainController.Instance as LDRFT1JMainController).OpenNV4File())
                    {
                        res.errcode = NV4IFReturnValue.UnknownError;
                    }
                }
                else if ("HG2G-V" == memberfield_PLCType || "HG5G/4G/3G-V" == memberfield_PLCType)
                {
                    ILadder mainLadder = null;
                    mainLadder = (MainController.Instance as LDRHGxGMainController).GetMainProgram() as ILadder;

                    if (!CommunicationManager.TCE.NV4Communicator.Instance.ChangePLCTypeForHGxGV(plcType, mainLadder))
                    {
                        res.errcode = NV4IFReturnValue.ArgumentError;
                        return res;
                    }

                    if (!(MainController.Instance as LDRHGxGMainController).OpenNV4File())
                    {
                        res.errcode = NV4IFReturnValue.UnknownError;
                    }
                }

                // A PLC name that matches none of the branches reaches this line with Success, and
                // no file is opened.
                return res;
            }
            catch (Exception e)
            {
                // Any exception from the file system or a controller is written to the error log
                // as an Exception entry, and NV4 receives UnknownError rather than the exception.
                ErrorLogHandler.Instance.AddErrorLog(
                                    new ErrorLog(
                                        e.Message,
                                        e.StackTrace,
                                        Enums.ErrorType.Exception
                                        )
                                    );
                res.errcode = NV4IFReturnValue.UnknownError;
                return res;
            }
            finally
            {
                // Runs on every exit, including the early returns. It logs the NV4 handle, the
                // resolved projectPath (not the raw fileName) and the PLC type, joined by commas,
                // together with the final error code.
                ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4(
                    "NV4->WLR",                                                                     // FromTo
                    "OpenWindLDRProject",                                                           // FunctionName
                    nv4Handle.ToString() + "," + projectPath + "," + plcType.ToString(),            // ArgumentList
                    res.errcode.ToString()                                                          // ReturnValue
                    );
            }
        }

        /// <summary>
        /// First copies NV4's tag list into the tag manager; a null list or a failed copy returns
        /// UnknownError and shows no dialog. The dialog then edits a clone of the main ladder's
        /// BACnet IP table. Only when the user confirms with OK is the edited data written back to
        /// the ladder and BACnet enabled in the function area settings. Cancelling leaves the
        /// ladder as it was.
        /// </summary>
        public int ShowBACnetDialog(List<TagInfo> tagInfo, IntPtr owner)
        {
            int retnum = NV4IFReturnValue.Success;

            try
            {
                GartaVan.BACNet.Dialog.BACnetIPSettingDialog bacnetIPSettingDialog = null;
                if (tagInfo == null || !CommunicationManager.TCE.NV4Communicator.Instance.SetTagInfoFromNV4(mainForm.tagManager, tagInfo, this.CreateSymbolTableAction))
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(
                        "Error UpdateTagInfoFromNV4 for ShowBACnetDialog", string.Empty, Enums.ErrorType.Developer));

                    retnum = NV4IFReturnValue.UnknownError;
                    return retnum;
                }
                ILadder ld = (ILadder)MainController.Instance.GetMainProgram();

                // Runs after the tag copy, so the BACnet helper is given the tag manager with
                // NV4's tags already applied, together with the current main ladder.
                CommonDelegateBACnet.Instance.InitializeBACNetTagAndLadder(mainForm.tagManager, ld);
                bacnetIPSettingDialog = new GartaVan.BACNet.Dialog.BACnetIPSettingDialog();
                // The dialog is filled from a clone, so edits made in the dialog never reach
                // ld.BACnetIPDataTableData unless OK is pressed.
                GartaVan.BACNet.DataClasses.BACnetIPDataTable myBACnetIPDataTable = (GartaVan.BACNet.DataClasses.BACnetIPDataTable)ld.BACnetIPDataTableData.Clone();
                bacnetIPSettingDialog.BACnetIPBaseData = myBACnetIPDataTable.GetBacnetIPBaseData();
                bacnetIPSettingDialog.BACnetIPDeviceData = myBACnetIPDataTable.GetBACnetIPDeviceData();
                bacnetIPSettingDialog.BACnetIPAnalogInputDataList = myBACnetIPDataTable.GetBACnetIPAnalogInputDataList();
                bacnetIPSettingDialog.BACnetIPAnalogOutputDataList = myBACnetIPDataTable.GetBACnetIPAnalogOutputDataList();
                bacnetIPSettingDialog.BACnetIPAnalogValueDataList = myBACnetIPDataTable.GetBACnetIPAnalogValueDataList();
                bacnetIPSettingDialog.BACnetIPBinaryInputDataList = myBACnetIPDataTable.GetBACnetIPBinaryInputDataList();
                bacnetIPSettingDialog.BACnetIPBinaryOutputDataList = myBACnetIPDataTable.GetBACnetIPBinaryOutputDataList();
                bacnetIPSettingDialog.BACnetIPBinaryValueDataList = myBACnetIPDataTable.GetBACnetIPBinaryValueDataList();
                bacnetIPSettingDialog.StartPosition = FormStartPosition.CenterScreen;
                if (bacnetIPSettingDialog.ShowDialog(new WindowWrapper(owner)) == System.Windows.Forms.DialogResult.OK)
                {
                    // The eight setters copy every section of the dialog back into the local
                    // table, in the same order the getters used to fill it.
                    myBACnetIPDataTable.SetBacnetIPBaseData(bacnetIPSettingDialog.BACnetIPBaseData);
                    myBACnetIPDataTable.SetBACnetIPDeviceData(bacnetIPSettingDialog.BACnetIPDeviceData);
                    myBACnetIPDataTable.SetBACnetIPAnalogInputDataList(bacnetIPSettingDialog.BACnetIPAnalogInputDataList);
                    myBACnetIPDataTable.SetBACnetIPAnalogOutputDataList(bacnetIPSettingDialog.BACnetIPAnalogOutputDataList);
                    myBACnetIPDataTable.SetBACnetIPAnalogValueDataList(bacnetIPSettingDialog.BACnetIPAnalogValueDataList);
                    myBACnetIPDataTable.SetBACnetIPBinaryInputDataList(bacnetIPSettingDialog.BACnetIPBinaryInputDataList);
                    myBACnetIPDataTable.SetBACnetIPBinaryOutputDataList(bacnetIPSettingDialog.BACnetIPBinaryOutputDataList);
                    myBACnetIPDataTable.SetBACnetIPBinaryValueDataList(bacnetIPSettingDialog.BACnetIPBinaryValueDataList);
                    // Stores a further clone, so the ladder's table and the local working copy are
                    // separate objects from this point on.
                    ld.BACnetIPDataTableData = (GartaVan.BACNet.DataClasses.BACnetIPDataTable)myBACnetIPDataTable.Clone();

                    // Saving also sets EnableBACnet to true and calls DataMembersToFAS to push the
                    // changed members into the HGxG function area settings.
                    FAS_HGxG HG_FAS = (ld.GetPlc().GetFunctionAreaSettings() as FAS_HGxG);
                    HG_FAS.EnableBACnet = true;
                    HG_FAS.DataMembersToFAS();
                }

                bacnetIPSettingDialog.Dispose();
                return retnum;
            }
            catch (Exception e)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, Enums.ErrorType.Exception));

                retnum = NV4IFReturnValue.UnknownError;
                return retnum;
            }
            finally
            {
                // Uses the same interface-log format as the other NV4 calls: the tag list rendered
                // as text, then the owner handle, then the return code.
                ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4(
                    "NV4->WLR",                                             // FromTo
                    "ShowBACnetDialog",                                     // FunctionName
                    GetTagInfoString(tagInfo) + "," + owner.ToString(),     // ArgumentList
                    retnum.ToString()                                       // ReturnValue
                    );
            }
        }

        /// <summary>
        /// Uses the same tag-copy gate as the BACnet dialog. The editor receives the main ladder
        /// itself, and its dialog result is not checked, so Success is returned whether it is
        /// closed with OK or cancelled.
        /// </summary>
        public int ShowExpansionModuleEditorDialog(List<TagInfo> tagInfo, IntPtr owner)
        {
            int retnum = NV4IFReturnValue.Success;

            try
            {
                if (tagInfo == null || !CommunicationManager.TCE.NV4Communicator.Instance.SetTagInfoFromNV4(mainForm.tagManager, tagInfo, this.CreateSymbolTableAction))
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(
                        "Error UpdateTagInfoFromNV4 for ShowExpansionModuleEditorDialog", string.Empty, Enums.ErrorType.Developer));

                    retnum = NV4IFReturnValue.UnknownError;
                    return retnum;
                }

                Form frm = new ExpansionModuleEditorHGxG_V((ILadder)MainController.Instance.GetMainProgram());
                frm.StartPosition = FormStartPosition.CenterScreen;
                // ShowDialog accepts an IWin32Window, so NV4's raw window handle is wrapped to
                // make NV4's window the owner of this modal dialog.
                frm.ShowDialog(new WindowWrapper(owner));
                frm.Dispose();
                return retnum;
            }
            catch (Exception e)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, Enums.ErrorType.Exception));

                retnum = NV4IFReturnValue.UnknownError;
                return retnum;
            }
            finally
            {
                ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4(
                    "NV4->WLR",                                             // FromTo
                    "ShowExpansionModuleEditorDialog",                      // FunctionName
                    GetTagInfoString(tagInfo) + "," + owner.ToString(),     // ArgumentList
                    retnum.ToString()                                       // ReturnValue
                    );
            }
        }

        /// <summary>
        /// The project file is always named project.cod inside pathName. The expansion modules are
        /// verified first. A Warning result still lets the file be written and is returned as the
        /// final result when writing succeeds. For example: verification returns Warning, then
        /// writing succeeds, and the method returns Warning. Any code other than Success or Warning
        /// is returned at once and nothing is written.
        /// </summary>
        private int DownloadWindlDRProjectForHGxG_V(string pathName)
        {
            int retnum = NV4IFReturnValue.Success;

            string projectPath = System.IO.Path.Combine(pathName, "project.cod");
            
            ExpansionModuleEditorHGxG_V emea = new ExpansionModuleEditorHGxG_V((ILadder)MainController.Instance.GetMainProgram());
            retnum = emea.VerifyExpansionModuleForCODcreation();
            if (NV4IFReturnValue.Success != retnum && NV4IFReturnValue.Warning != retnum)
            {
                return retnum;
            }

            if (!(MainController.Instance as LDRHGxGMainController).DownLoadProjectForNV4(projectPath))
            {
                retnum = NV4IFReturnValue.UnknownError;
                return retnum;
            }
            return retnum;
        }

        /// <summary>
        /// The FT2A Touch path runs no separate verification here. A failed write to project.cod is
        /// reported as LadderCompileError instead of UnknownError.
        /// </summary>
        private int DownloadWindlDRProjectForFT2ATouch(string pathName)
        {
            int retnum = NV4IFReturnValue.Success;

            string projectPath = System.IO.Path.Combine(pathName, "project.cod");
            
            if (!(MainController.Instance as LDRFT2ATouchMainController).DownloadWindlDRProjectForFTxJ(projectPath))
            {
                retnum = NV4IFReturnValue.LadderCompileError;
                return retnum;
            }
            return retnum;
        }
        #endregion Studio Controls Setup
    }
    #endregion Class
}

namespace WINDLDR
{
    // Members that only 032_WindOINV3/src/WINDLDR/MainForm.WNVRibbonButtons.cs held, or held in fuller form (that file is a second copy, listed in build/Repeats.props).
    using System;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using System.Drawing;
    using DevComponents.DotNetBar.Controls;
    using WindOINV3;
    using WindOINV3.Common;
    using WindOINV3.Data.DataObjects.Screen;
    using WindOINV3.Windows;
    using WindOINV3.CDC;
    using WindOINV3.Drawing;
    using WindOINV3.Drawing.Interfaces;
    using WindOINV3.Global;
    using WindOINV3.DialogManager;
    using WindOINV3.Drawing.DrawObjects;
    using WindOINV3.PictureManager;
    using WindOINV4.MonitorManager;
    using WindOINV4.WindLDRManager;
    using WINDLDR.NV3UserControls.Home;
    using WINDLDR.NV3UserControls.View;
    using Form = DevComponents.DotNetBar.Office2007RibbonForm;
    using System.Collections.Generic;
    using TagManager;
    using System.ServiceModel;
    using WindOINV4.WCFNetNamedPipeService;
    using WindOINV3.DeviceCommunication;

    partial class MainForm
    {
        /// <summary>
        /// Reads the checkbox on every change. When it is checked, the front-layer flag is set and
        /// setBtnFocusOrderState sets the state of the focus-order button. When it is unchecked,
        /// the flag is cleared, focus order is disabled, serial ids are hidden, and front-layer
        /// components are deselected. Both paths end by applying SetScreenRACCDC and, if a screen
        /// is active, refreshing the object list and redrawing.
        /// </summary>
        private void chkFrontLayer_CheckedChanged(Object sender, CheckBoxChangeEventArgs e)
        {
            try
            {
                if (nvShowHide.CheckBoxFrontLayer.Checked)
                {
                    WindOINV3.WNVManager.Default.MainRACCDC.IsFrontLayerSelected = true;

                    setBtnFocusOrderState();
                }
                else
                {
                    WindOINV3.WNVManager.Default.MainRACCDC.IsFrontLayerSelected = false;
                    nvScreens.ButtonFocusOrder.Enabled = false;
                    WindOINV3.WNVManager.Default.MainRACCDC.ShowSerialId = false;

                    // Remove components whose layer order is front from the selected components.

                    foreach (DrawScreen screen in WindOINV3.WNVScreenEntityManager.Default.ScreenList.List)
                    {
                        foreach (DrawComponent component in screen.Components.List)
                        {
                            if (component.GetComponent().LayerOrder == WindOINV3.CDC.LayerOrderFrontBack.FRONT_LAYER)
                            {
                                component.SetSelected(false);
                            }
                        }
                    }
                }

                // Runs after both branches, so the flag change is applied whether the layer was
                // shown or hidden.
                WindOINV3.WNVManager.Default.SetScreenRACCDC();

                // ActiveScreen is null when no screen is open; in that case the object list
                // refresh and the redraw are skipped.
                if (WindOINV3.WNVManager.Default.ActiveScreen != null)
                {
                    ObjectListManager.Default.RefreshSelectionFromScreen(WindOINV3.WNVManager.Default.ActiveScreen.SelectedComponents.List);
                    WindOINV3.WNVManager.Default.ActiveScreen.DrawSite.ReDrawActiveScreen(true, false);   
                }
                
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void btnPreventiveMaintainance_Click(object sender, EventArgs e)
        {
            WindOINV3.WNVManager.Default.OpenPreventiveMaintenanceSettings();
        }

        /// <summary>
        /// Compare starts a new project comparison, while the ReVerify handler below asks the same
        /// comparer to compare again.
        /// </summary>
        private void btnCompareProject_Click(object sender, EventArgs e)
        {
            wnvCompareProjects.ToDoCompareProjects();
        }

        private void btnReVerify_Click(object sender, EventArgs e)
        {
            wnvCompareProjects.ToDoRecompareProjects();
        }

        /// <summary>
        /// Each window toggle passes the inverse of its button's Checked state. A checked button
        /// therefore asks ShowHideToolbar to hide its window, and an unchecked one asks for it to
        /// be shown.
        /// </summary>
        private void btnWNVShowProjectWindow_Click(object sender, EventArgs e)
        {
            ShowHideToolbar(Toolbars.WNVProjectWindow, !nvWorkSpace.ButtonWNVShowProjectWindow.Checked);
        }

        private void btnWNVProjectComparison_Click(object sender, EventArgs e)
        {
            ShowHideToolbar(Toolbars.WNVCompareProject, !nvWorkSpace.ButtonWNVProjectComparison.Checked); 
        }

        private void btnWNVToolBox_Click(object sender, EventArgs e)
        {
            ShowHideToolbar(Toolbars.WNVToolBox, !nvWorkSpace.ButtonWNVToolBox.Checked);
        }

        /// <summary>
        /// This button controls the shared Toolbox window, not the WNVToolBox that
        /// btnWNVToolBox_Click toggles.
        /// </summary>
        private void btnWNVLDRToolBox_Click(object sender, EventArgs e)
        {
            ShowHideToolbar(Toolbars.Toolbox, !nvWorkSpace.ButtonWNVLDRToolBox.Checked);
        }

        private void btnWNVShowScreenList_Click(object sender, EventArgs e)
        {
            ShowHideToolbar(Toolbars.WNVScreenList, !nvWorkSpace.ButtonWNVShowScreenList.Checked);
        }

        private void btnWNVShowObjectList_Click(object sender, EventArgs e)
        {
            // The object list is re-initialised after every toggle, whether the window has just
            // been shown or hidden.
            ShowHideToolbar(Toolbars.WNVObjectList, !nvWorkSpace.ButtonWNVShowObjectList.Checked);
            WindOINV3.Windows.ObjectListManager.Default.Initialize(true);
        }

        private void btnWNVShowPartList_Click(object sender, EventArgs e)
        {
            ShowHideToolbar(Toolbars.WNVPartList, !nvWorkSpace.ButtonWNVShowPartList.Checked);
        }

        private void btnWNVShowTCE_Click(object sender, EventArgs e)
        {
            ShowHideToolbar(Toolbars.TagCommentEditor, !nvWorkSpace.ButtonWNVShowTCE.Checked);
        }

        private void btnWNVShowCrossRef_Click(object sender, EventArgs e)
        {
            // Shown as the ladder's Cross Reference command shows it: the screens' cross reference
            // data rebuilt, the uses of the device of the selected part (else of the first device
            // the screens use), its window docked, while a project's screen is open.
            if (!nvWorkSpace.ButtonWNVShowCrossRef.Checked && WindOINV3.WNVManager.Default.ActiveScreen != null)
            {
                TCE.TCEManager.Instance.RefreshNVCRWData(WindOINV3.WNVManager.Default.GetNVFilteredCrossReferenceData());
                string operand = string.Empty;
                // Only part objects are examined. Each one contributes its first non-empty
                // cross-reference device, and ?? keeps the earlier value when it has none. For
                // example, with three parts selected where the second lists device X and the third
                // lists device Y, the operand ends as Y: the last part that has a device wins.
                foreach (WindOINV3.Drawing.Interfaces.IDrawComponent part in WindOINV3.WNVManager.Default.ActiveScreen.SelectedComponents.List)
                {
                    if (part.GetComponent() is WindOINV3.Data.DataObjects.PartObjectComponent)
                    {
                        operand = ((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)part.GetComponent()).partDataCDC.GetCrossReferenceInformation().Find(device => !string.IsNullOrEmpty(device)) ?? operand;
                    }
                }
                // Fallback used only when no selected part gave a device. It takes the
                // AllocationNo of the first device, in enumeration order across all TCE documents,
                // that has cross-reference entries and yields a non-empty value; once operand is
                // set, later devices cannot replace it.
                foreach (TCE.ICore.Interfaces.IDevice device in TCE.TCEManager.Instance.DocMgr.Documents.Values.SelectMany(document => document.Devices.Values))
                {
                    if (operand.Length == 0 && device.CrossRefList.Count > 0)
                    {
                        operand = device.AllocationNo;
                    }
                }
                // If neither source produced a device, this is called with an empty operand.
                TCE.TCEManager.Instance.ShowCrossReference(operand, true);
                MainController.Instance.DockCrossRefWindow();
            }
            // The toggle always runs. When the window is being hidden, or no screen is active, the
            // cross-reference rebuild above is skipped.
            ShowHideToolbar(Toolbars.CrossReference, !nvWorkSpace.ButtonWNVShowCrossRef.Checked);
        }

        private void btnWNVShowScreenDiagram_Click(object sender, EventArgs e)
        {
            ShowHideToolbar(Toolbars.WNVScreenDiagram, !nvWorkSpace.ButtonWNVShowScreenDiagram.Checked);
        }

        private void btnWNVShowInfoWindow_Click(object sender, EventArgs e)
        {
            ShowHideToolbar(Toolbars.WNVInfoWindow, !nvWorkSpace.ButtonWNVShowInfoWindow.Checked);
        }

        /// <summary>
        /// Public entry used by other windows. It forces the diagram window to be shown rather than
        /// toggled, then loads the given screen into it.
        /// </summary>
        public void ShowScreenDiagram(DrawScreen selectedScreen)
        {
            ShowHideToolbar(Toolbars.WNVScreenDiagram, true);
            wnvScreenDiagram1.ShowScreenDiagram(selectedScreen);
        }

        /// <summary>
        /// Before switching tools, the method finishes any polyline or polygon in progress on the
        /// active screen that already has points: it builds the component, clears the point buffers
        /// and completes the command. It then sets the clicked button's Description as the shape
        /// key on every screen, clears the selection and redraws. A null ActiveScreen or a sender
        /// that is not a ButtonItem throws, and the exception is only logged.
        /// </summary>
        private void btnDrawing_Click(object sender, EventArgs e)
        {
            try
            {
                // Captured first, so the deselect and redraw steps at the end act on the screen
                // that was active when the click arrived.
                var screen = WindOINV3.WNVManager.Default.ActiveScreen;
                if ((WindOINV3.WNVManager.Default.ActiveScreen.SelectedShapeButton == "POLYLINE") ||
                    (WindOINV3.WNVManager.Default.ActiveScreen.SelectedShapeButton == "POLYGON"))
                {
                    if ((WindOINV3.WNVManager.Default.ActiveScreen.Polypoints.Length != 0)
                        && WindOINV3.WNVManager.Default.ActiveScreen.Polypoints !=
                        new Point[0])
                    {
                        screen = WindOINV3.WNVManager.Default.ActiveScreen;


                        // The boundary and trail data are computed from the collected points
                        // before CreateDrawComponent runs, and the component is built from the
                        // screen's Start and End.
                        screen.CalculateBoundary();
                        screen.SetTrailData();
                        if (WindOINV3.WNVManager.Default.ActiveScreen.SelectedShapeButton == "POLYLINE")
                            screen.componentview =
                                screen.CreateDrawComponent(WindOINV3.WNVManager.Default.ActiveScreen.Start,
                                    WindOINV3.WNVManager.Default.ActiveScreen.End, "POLYLINE");
                        else
                            screen.componentview =
                                screen.CreateDrawComponent(WindOINV3.WNVManager.Default.ActiveScreen.Start,
                                    WindOINV3.WNVManager.Default.ActiveScreen.End, "POLYGON");

                        // Array.Clear zeroes the points but keeps the array's length.
                        // TrailPointsForPolyPoints and the point counter are reset as well, so the
                        // next poly shape starts with no points.
                        Array.Clear(WindOINV3.WNVManager.Default.ActiveScreen.Polypoints, 0,
                            WindOINV3.WNVManager.Default.ActiveScreen.Polypoints.Length);
                        WindOINV3.WNVManager.Default.ActiveScreen.TrailPointsForPolyPoints.Clear();
                        WindOINV3.WNVManager.Default.ActiveScreen.countforpolypoints = 0;
                        
                        WindOINV3.WNVScreenEntityManager.Default.ExecuteCommandCall();
                        WindOINV3.WNVManager.Default.ActiveScreen.SelectedShapeButton = string.Empty;

                        // The shape key is cleared before OnMouseUp runs, after the command has
                        // been executed.
                        WindOINV3.WNVScreenEntityManager.Default.OnMouseUp();

                        ObjectListManager.Default.RefreshSelectionFromScreen(screen.componentview);

                        // Replaces the cleared buffer with an empty array, so Polypoints.Length is
                        // 0 until new points are collected.
                        WindOINV3.WNVManager.Default.ActiveScreen.Polypoints = new Point[0];
                    }
                }

                // The tool choice is stored on every screen, so switching to another screen keeps
                // the same drawing tool.
                foreach (IDrawScreen item in WindOINV3.WNVScreenEntityManager.Default.ScreenList.List)
                {
                    item.SelectedShapeButton = ((ButtonItem)sender).Description;
                }

                // Choosing a poly tool zeroes any points left in the buffer, so the new shape does
                // not start from old points.
                if ((WindOINV3.WNVManager.Default.ActiveScreen.SelectedShapeButton == "POLYLINE") ||
                    (WindOINV3.WNVManager.Default.ActiveScreen.SelectedShapeButton == "POLYGON"))
                {
                    Array.Clear(WindOINV3.WNVManager.Default.ActiveScreen.Polypoints, 0,
                        WindOINV3.WNVManager.Default.ActiveScreen.Polypoints.Length);
                }
                // Each component is deselected and reported to the object list one at a time, so
                // the list matches the screen after the tool change.
                foreach (DrawComponent drawComponent in screen.Components.List)
                {
                    drawComponent.SetSelected(false);
                    ObjectListManager.Default.RefreshSelectionFromScreen(drawComponent);
                }

                screen.SelectedEntity = null;

                screen.DrawSite.ReDrawActiveScreen(false, false);

                wnvToolBox1.ClearCurrentTool();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void btnShapes_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Convert.ToInt32 of a bool gives 1 for checked and 0 for unchecked. That value is written
        /// under USERSETTINGS/TextAutoResize and the profile is saved, and the same state is copied
        /// into WindOINV4OptionsCDC for use at run time.
        /// </summary>
        private void btnAutoResize_Click(object sender, EventArgs e)
        {
            try
            {
                int value = Convert.ToInt32(nvEditing.BtnAutoResize.Checked);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI",
                    "USERSETTINGS", "TextAutoResize", value);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
                WindOINV4OptionsCDC.Instance.EnableTextAutoResizing = nvEditing.BtnAutoResize.Checked;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Stores the on/off state as 1 or 0, mirrors it into the options object, and enables the
        /// step inputs and their label only while the button is checked. It then calls the value
        /// handler directly, so the current step value is written and the ribbon copy is synced;
        /// that handler does not use sender or e.
        /// </summary>
        private void btnIncrementAddress_Click(object sender, EventArgs e)
        {
            try
            {
                int value = Convert.ToInt32(nvEditing.BtnIncrementAddress.Checked);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI",
                    "USERSETTINGS", "EnableIncrementAddress", value);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
                WindOINV4OptionsCDC.Instance.EnableIncrementAddress = nvEditing.BtnIncrementAddress.Checked;
                nvEditing.IntegerIncrementAddress.Enabled = nvEditing.BtnIncrementAddress.Checked;
                nvEditing.ribbonIntegerIncrementAddress.Enabled = nvEditing.IntegerIncrementAddress.Enabled;

                nvEditing.lblIncrementAddress.Enabled = nvEditing.BtnIncrementAddress.Checked;
                integerIncrementAddress_ValueChanged(null, null);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Writes the step value to the INI file, saves it, and copies it as an int into
        /// WindOINV4OptionsCDC. The ribbon copy is updated through its hosted IntegerInput only
        /// when that container exists.
        /// </summary>
        private void integerIncrementAddress_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI",
                    "USERSETTINGS", "IncrementAddress",
                    nvEditing.IntegerIncrementAddress.Value);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
                WindOINV4OptionsCDC.Instance.IncrementAddress = Convert.ToInt32(nvEditing.IntegerIncrementAddress.Value);

                if (nvEditing.ribbonIntegerIncrementAddress != null)
                {
                    ((IntegerInput)nvEditing.ribbonIntegerIncrementAddress.Control).Value = nvEditing.IntegerIncrementAddress.Value;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Works like the address toggle, except that no WindOINV4OptionsCDC field is set here; the
        /// bit-number state goes only to the INI file and the controls.
        /// </summary>
        private void btnIncrementBitNumber_Click(object sender, EventArgs e)
        {
            try
            {
                int value = Convert.ToInt32(nvEditing.btnIncrementBitNumber.Checked);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI",
                    "USERSETTINGS", "EnableIncrementBitNumber", value);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
                nvEditing.integerIncrementBitNumber.Enabled = nvEditing.btnIncrementBitNumber.Checked;
                nvEditing.ribbonIntegerIncrementBitNumber.Enabled = nvEditing.integerIncrementBitNumber.Enabled;
                nvEditing.lblIncrementBitNumber.Enabled = nvEditing.btnIncrementBitNumber.Checked;
                integerIncrementBitNumber_ValueChanged(null, null);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Writes and saves the bit-number step and syncs the ribbon copy. Unlike the address value
        /// handler, it does not copy the value into WindOINV4OptionsCDC.
        /// </summary>
        private void integerIncrementBitNumber_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SetValueForIniFile("NV4PREFERENCES.INI", "USERSETTINGS",
                    "IncrementBitNumber", nvEditing.integerIncrementBitNumber.Value);
                WindOINV3.ProjectDB.ConfigurationDataBase.Default.SaveProfileAndRefresh("NV4PREFERENCES.INI");
                if (nvEditing.ribbonIntegerIncrementBitNumber != null)
                {
                    ((IntegerInput)nvEditing.ribbonIntegerIncrementBitNumber.Control).Value = nvEditing.integerIncrementBitNumber.Value;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void btnWNVSearch_Click(object sender, EventArgs e)
        {
            // Checked is read again after ShowHideToolbar has run. When it is true, the search
            // dock is pinned and the search window is focused.
            ShowHideToolbar(Toolbars.WNVSearchWindow, !nvEditing.BtnSearch.Checked);

            if (nvEditing.BtnSearch.Checked)
            {
                SetDockWindowPinned(dockContainerSearch);
                WindOINV3.Windows.SearchWindowManager.Default.FocusSearchWindow();
            }
        }

        private void btnWNVReplace_Click(object sender, EventArgs e)
        {
            // The handler object is not kept; constructing it is the whole action of this click.
            new WindOINV3.DialogEventHandlers.ReplaceDialogHandler();
        }

        /// <summary>
        /// The steps run in order: the form-level Escape handling, then the active screen's own
        /// Escape, then the format-tab controls are enabled or disabled again. With no active
        /// screen, the second call throws and the exception is only logged.
        /// </summary>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            try
            {
                ProcessCmdKey_Escape();
                WindOINV3.WNVManager.Default.ActiveScreen.OnKeyBoardKeyDown_Escape();
                WindOINV3.WNVScreenEntityManager.Default.EnableDisableRibbonFormatTabControls();
            }

            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// A null sender means no screen is active, and every increment, auto-resize and select
        /// control is disabled. Otherwise the buttons are enabled, and each value input and label
        /// follows its toggle button's Checked state.
        /// </summary>
        private void OnActiveScreenChanged(object sender, System.EventArgs e)
        {
            if (sender != null)
            {
                nvEditing.BtnAutoResize.Enabled = true;

                nvEditing.BtnIncrementAddress.Enabled = true;
                nvEditing.IntegerIncrementAddress.Enabled = nvEditing.BtnIncrementAddress.Checked;
                nvEditing.lblIncrementAddress.Enabled = nvEditing.BtnIncrementAddress.Checked;
                // This ribbon control follows the main step control's Enabled state, like the
                // bit-number one further down.
                nvEditing.ribbonIntegerIncrementAddress.Enabled = nvEditing.IntegerIncrementAddress.Enabled;

                nvEditing.btnIncrementBitNumber.Enabled = true;
                nvEditing.integerIncrementBitNumber.Enabled = nvEditing.btnIncrementBitNumber.Checked;
                nvEditing.lblIncrementBitNumber.Enabled = nvEditing.btnIncrementBitNumber.Checked;
                nvEditing.ribbonIntegerIncrementBitNumber.Enabled = nvEditing.integerIncrementBitNumber.Enabled;

                nvEditing.BtnSelect.Enabled = true;

                // Only a DrawScreen sender gets its scroll bars updated. Any other non-null sender
                // still enables the controls above.
                var drawScreen = sender as DrawScreen;
                drawScreen?.EnableDisableScrollBars();
            }
            else
            {
                nvEditing.BtnAutoResize.Enabled = false;

                nvEditing.BtnIncrementAddress.Enabled = false;
                nvEditing.IntegerIncrementAddress.Enabled = false;
                nvEditing.lblIncrementAddress.Enabled = false;
                nvEditing.ribbonIntegerIncrementAddress.Enabled = false;

                nvEditing.btnIncrementBitNumber.Enabled = false;
                nvEditing.integerIncrementBitNumber.Enabled = false;
                nvEditing.lblIncrementBitNumber.Enabled = false;
                nvEditing.BtnSelect.Enabled = false;
                nvEditing.ribbonIntegerIncrementBitNumber.Enabled = false;
            }
        }

        public void Update(List<WindOINV3.Common.IComponent> componentList)
        {
        }

        public void UpdateData()
        {
        }

        /// <summary>
        /// Initialzes the ribbon tabs on the main ribbon of the Wind OI-Nv4
        /// </summary>
        private void InitialzeWNVRibbonBarControls()
        {
            // The NV tabs are made visible and filled, the tab-change event is attached, and the
            // ribbon's layout is resumed and performed. The options tab is set up only after that,
            // in its own panel.
            SetNVRibbonBarVisibility(true);

            InitializeWNVHomeTab();

            InitializeWNVConfigurationTab();
            InitializeWNVOnlineTab();
            InitializeWNVViewTab();

            InitializeWNVFormatTab();
            SetRibbonMainEvents();
            ribbonMain.ResumeLayout();
            ribbonMain.PerformLayout();

            InitializeWNVOptionTab();
        }

        private void SetRibbonMainEvents()
        {
            ribbonMain.SelectedRibbonTabChanged += ribbonMain_SelectedRibbonTabChanged;
        }

        /// <summary>
        /// Runs when a screen is active and the selected tab's Tag text contains VIEW. The match is
        /// a case-sensitive substring test.
        /// </summary>
        private void ribbonMain_SelectedRibbonTabChanged(object sender, EventArgs e)
        {
            if (WindOINV3.WNVManager.Default.ActiveScreen != null && ribbonMain.SelectedRibbonTabItem.Tag.ToString().Contains("VIEW"))
            {
                OverLayScreenShowOnViewTab();
            }
        }

        /// <summary>
        /// Initializes the other than ribbon and options tab for WindOINV4 
        /// </summary>
        private void InitializeWNVOptionTab()
        {
            // The options ribbon bar is added and its handlers are attached while the panel's
            // layout is suspended; layout is resumed and performed once at the end.
            this.ribbonPanelOtherthanRibbon.SuspendLayout();
            this.ribbonPanelOtherthanRibbon.Controls.Add(this.nvOption.ribBarWNVOtherthanRibbon);
            SubcribeEventForOtherthanRibbon();
            this.ribbonPanelOtherthanRibbon.ResumeLayout();
            this.ribbonPanelOtherthanRibbon.PerformLayout();
        }

        private void SubcribeEventForOtherthanRibbon()
        {
            nvOption.btnProperties.Click += btnProperties_Click;
            nvOption.btnReshape.Click += btnReshape_Click;
            nvOption.btnCopyToPictureManager.Click += btnCopyToPictureManager_Click;
            nvOption.btnExportToNV.Click += btnExportToNV_Click;
            nvOption.btnImportToNV4.Click += btnImportToNV4_Click;
            nvOption.btnDuplicateScreen.Click += btnDuplicateScreen_Click;
            // Both the screen handler and the part-object security-group handler are attached to
            // the same click. They run in the order they were added: screen first, then part
            // object.
            nvOption.btnChangeSecurityGroup.Click += WindOINV3.WNVScreenEntityManager.Default.menuItemScreenChangeSecurityGroupClick;
            nvOption.btnChangeSecurityGroup.Click += WindOINV3.WNVScreenEntityManager.Default.menuItemPartObjectChangeSecurityGroupClick;
            // The nine change buttons share one handler. The clicked item arrives as sender, which
            // is the only thing that tells them apart.
            nvOption.btnChangeToBitButton.Click += btnChangeToAnotherButton_Click;
            nvOption.btnChangeToWordButton.Click += btnChangeToAnotherButton_Click;
            nvOption.btnChangeToGoToScreen.Click += btnChangeToAnotherButton_Click; ;
            nvOption.btnChangeToPrintButton.Click += btnChangeToAnotherButton_Click;
            nvOption.btnChangeToKeyButton.Click += btnChangeToAnotherButton_Click;
            nvOption.btnChangeTomultiButton.Click += btnChangeToAnotherButton_Click;
            nvOption.btnChangeToNumaricalInput.Click += btnChangeToAnotherButton_Click;
            nvOption.btnChangeToNumaricalDisplay.Click += btnChangeToAnotherButton_Click;
            nvOption.btnChangeToMultiCommand.Click += btnChangeToAnotherButton_Click;
            //set pallet order
            nvOption.btnUp.Click += btnUp_Click;
            nvOption.btnDown.Click += btnDown_Click;
            nvOption.btnSecurityGrpSetting.Click += btnSecurityGrpSetting_Click;
            // The product-series button reuses the status-bar OI type handler, and the grid,
            // preview and snap buttons likewise reuse their status-bar handlers.
            nvOption.btnChangeProductSeries.Click += btnWNVStbrOIType_Click;
            nvOption.btnGridSetting.Click += btnGridSettings_Click;
            nvOption.btnPreview.Click += btnWNVStbrPreview_Click;
            nvOption.btnSnapToGrid.Click += btnWNVStbrSnapToGrid_Click;
            nvOption.btnChangeCoomunicationDriver.Click += btnChangeCoomunicationDriver_Click;
        }

        private void btnChangeCoomunicationDriver_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV3.WNVManager.Default.OpenProjectSetting(true, 0, false, false);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        private void btnReshape_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV3.WNVScreenEntityManager.Default.Reshape();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Method to handle event when users clicks on 'Properties' button in the ribbon.
        /// </summary>
        private void btnProperties_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV3.WNVScreenEntityManager.Default.OpenProperties();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Method to handle event when users clicks on 'CopyToPictureManager' button in the ribbon.
        /// </summary>
        private void btnCopyToPictureManager_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV3.WNVScreenEntityManager.Default.CopyToPictureManager();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Method to handle event when users clicks on 'ExportToNV' button in the ribbon.
        /// </summary>
        private void btnExportToNV_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV3.WNVScreenEntityManager.Default.ExportToNVMetafile();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// Method to handle event when users clicks on 'ImportNV4' button in the ribbon.
        /// </summary>
        private void btnImportToNV4_Click(object sender, EventArgs e)
        {
            try
            {
                WindOINV3.WNVScreenEntityManager.Default.ImportNVMetaFile();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// To Duplicate Screen.
        /// </summary>
        private void btnDuplicateScreen_Click(object sender, EventArgs e)
        {
            // Passes sender and e unchanged to the project tree's quick-access duplicate handler,
            // so both entry points behave the same.
            WindOINV3.WNVManager.Default.ProjectWindowTreeManager.btnDuplicateScreensQAT_Click(sender, e);
        }

        /// <summary>
        /// Method to handle event when users clicks on 'ChangeToAnotherButton' (Bit Button,Word Button,... ) button in the ribbon.
        /// </summary>
        private void btnChangeToAnotherButton_Click(object sender, EventArgs e)
        {
            // After the selected button is converted, all change buttons are disabled.
            WindOINV3.WNVScreenEntityManager.Default.SubMenuItem_Click(sender, e);
            WindOINV3.WNVScreenEntityManager.Default.EnableDisableChangeButtons(false);
        }

        /// <summary>
        /// To Bringforwart Setpoint.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Moves the selection up in the object list, through the same handler the list's own
            // up button uses; the Down handler below mirrors it.
            ObjectListManager.Default.BtnUp_Click(sender, e);
        }

        /// <summary>
        /// To Sendback Setpoint.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            ObjectListManager.Default.BtnDown_Click(sender, e);
        }

        /// <summary>
        /// To enable Security Group Setting.
        /// </summary>
        private void btnSecurityGrpSetting_Click(object sender, EventArgs e)
        {
            WindOINV3.WNVManager.Default.ProjectWindowTreeManager.ShowSecurityGroupSettingDialog();
        }

        /// <summary>
        /// Enable/Disable the main Ribbon bar On/Off
        /// </summary>
        private void SetNVRibbonBarVisibility(Boolean value)
        {
            // Changes only the five NV tabs listed here; the options panel's visibility is not
            // changed by this method.
            ribTabWNVHome.Visible = value;
            ribTabWNVConfiguration.Visible = value;
            ribTabWNVOnline.Visible = value;
            ribTabWNVView.Visible = value;
            ribTabFormat.Visible = value;
        }
    }
}
