#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Description;
using WINDLDR.Properties;
using WindLDR.App.Conventions;
using WindLDR.HelpManager;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.ToolTip;
using WindLDR.Globals.Settings;
using WindLDR.Globals.LibClass;
using WindLDR.Forms;
using WindLDR.UserControls;
using WindLDR.UserControls.CommonControls;
using WindLDR.UserControls.Home;
using WindLDR.UserControls.View;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.Editors;
using WindLDR.DataClasses.Serialized;
using WindLDR.DataClasses.Serialized.Operators;
using WindLDR.DataClasses.CompileClass;
using WindLDR.DataClasses.UserAccess;
using WindLDR.DataClasses.ValidationClasses;
using WindLDR.DataClasses.ValidationClasses.Functions;
using WindLDR.DataClasses.ValidationClasses.Operators;
using WindLDR.DataClasses.Database;
using WindLDR.DataClasses.UndoRedo;
using WindLDR.DataClasses.UndoRedo.LadderProgramUndoRebdo;
using WindLDR.DataClasses.Validation;
using WindLDR.DataClasses.ErrorLogHandler;
using WindLDR.DataClasses.ScreenProperties;
using WindLDR.DataClasses.SimulatorInterface;
using WindLDR.DataClasses.PLCFile.SubFile.SimulationOperationAssignmentSettingSubFileData;
using WindLDR.DataClasses.Communication;
using WindLDR.DataClasses.Communication.SimuLink;
using WindLDR.CommonInterfaces.ObjectManagement;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.Database;
using WindLDR.CommonInterfaces.Database.FT1C;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ErrorLogHandler;
using WindLDR.CommonInterfaces.Validation;
using WindLDR.CommonInterfaces.ScreenProperties;
using WindLDR.CommonInterfaces.UserAccess;
using WindLDR.CommonInterfaces.FileParser;
using WindLDR.CommonInterfaces.LadderFunctions;
using WindLDR.CommonInterfaces.CompileClass;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.CommonInterfaces.PageEditor;
using WindLDR.DialogManager;
using WindLDR.WindLDRMenuGroupInterface;
using WindLDR.TagManager;
using WindLDR.DataClasses.ToolBarClasses;
using WindLDR.UserAndAccessManagement.Management;
using WindLDR.IDCodeManagement.Management;
using WindLDR.IDCodeManagement.Interface;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.LadderFunctions;
using WindLDR.DataClasses.TagManagement;
using WindLDR.DataClasses.RungManagement.BookMarkAndComments;

using CommonClasses.DataClasses.UserAndAccess;
using CommonClasses.DataClasses.ErrorLogHandler;
using CommonClasses.DataClasses.Common;
using CommonClasses.DataClasses.SimulatorInterface.SymbolAndAddressObject;

using DevComponents.DotNetBar;
using DevComponents.Editors;

using CommonTools.LanguageSettings;

using ICSharpCode.SharpZipLib.Zip;
using CommonDialog;
using CBUS.CBUS.Dialog;

using Crownwood.Magic.Docking;
using Crownwood.Magic.Common;
using TagManager.Tags;

using CommonClasses.DataClasses.SimulatorInterface.SymbolAndAddressObject.TagMemory;

using FBDWindLDR.WindLD.FBD;
using WindLDR.CommonInterfaces.FBD;
using MonitorSimulationManager;
using WindLDR.DataClasses.ScreenEntityData.Interface;
using WindLDR.DataClasses.WindLDRFP.Device;
using WindLDR.CommonInterfaces.WindLDR.TagManagement;
using WindLDR.DataClasses.PLCMemory;
using WindLDR.CommonInterfaces.WindLDR.MemoryManagement;
using WindLDR.DataClasses.WindLDRNameSpace;
using WindLDR.CommonInterfaces.WindLDR.RungManagement.TimerSettings;
using WindLDR.CommonInterfaces.WindLDR.ExpansionModuleManagement.Interface;
using WindLDR.WindLDRNameSpace;
using CommonTools.Scripts;
using EquipmentDatabaseSchema;
using WindOINV4.WCFNetNamedPipeService;

using FBDWindLDR.WindLD.FBD.ObjectManagement;
using WindLDR.IDCodeManagement;
using WindLDR.DataClasses.StationPLCCommunication;
using WindLDR.DataClasses.ParameterTable;
using WindLDR.DataClasses.IOTable;
using WindLDR.DataClasses.UIDManagement;
using WindLDR.IDCodeManagement.DataClasses;
using WindLDR.CommonInterfaces.IDCodeManagement;
using WindLDR.Export;
using WindLDR.DataClasses.FileParser;
using WindLDR.DataClasses.PLCFile;
using WindLDR.DataClasses.PLCFile.AdditionalInfoFileSettings;
using WindLDR.DataClasses.PLCFile.InternalCommentFileSettingsData;
using WindLDR.DataClasses.PLCFile.MicroWizardSettingsData;
using WindLDR.DataClasses.PLCFile.MicroWizardSettingsFileData;
using WindLDR.DataClasses.PLCFile.MicroWizardSettingsFileDataLatest;
using WindLDR.DataClasses.PLCFile.NodeLinkSettingSubFileData;
using WindLDR.DataClasses.PLCFile.NodeLinkSettingSubFileDataFT5G_V1_0_1_0;
using WindLDR.DataClasses.PLCFile.NodeLinkSettingSubFileDataHG1G_V5_0_3_0;
using WindLDR.DataClasses.PLCFile.NodeLinkSettingSubFileDataHG2G_V1_0_1_0;
using WindLDR.DataClasses.PLCFile.NodeLinkSettingSubFileDataHG3G_V1_0_0_0;
using WindLDR.DataClasses.PLCFile.NodeLinkSettingSubFileDataHG4G_V1_0_1_0;
using WindLDR.DataClasses.PLCFile.NodeLinkSettingSubFileDataHG5G_V1_0_0_0;
using WindLDR.DataClasses.PLCFile.OLEFileSettings;
using WindLDR.DataClasses.PLCFile.OLEFileSettings.LanguageOLEFileData;
using WindLDR.DataClasses.PLCFile.OLEFileSettings.NetCompOLEFileData;
using WindLDR.DataClasses.PLCFile.OLEFileSettings.PJWSectionWithNameOLEFileData;
using WindLDR.DataClasses.PLCFile.OLEFileSettings.SimulationPLCSettingsOLEFileData;
using WindLDR.DataClasses.PLCFile.OLEFileSettings.UserSettingsOLEFileData;
using WindLDR.DataClasses.PLCFile.OLEFileSettings.UserSettingsOLEFileData.Operators;
using WindLDR.DataClasses.PLCFile.SubFile;
using WindLDR.DataClasses.PLCFile.SubFile.AutoSaveSubFileData;
using WindLDR.DataClasses.PLCFile.SubFile.MemoryReservationSettingSubFileData;
using WindLDR.DataClasses.PLCFile.SubFile.MonitorOffLineSubFileData;
using WindLDR.DataClasses.PLCFile.SubFile.PageEditorData;
using WindLDR.DataClasses.PLCFile.SubFile.RungFileSettingSubFileData;
using WindLDR.DataClasses.PLCFile.SubFile.RungFileSettingSubFileDataLatest;
using WindLDR.DataClasses.PLCFile.SubFile.RSSubFileData;
using WindLDR.DataClasses.PLCFile.SubFile.SimulationOperationAssignmentSettingSubFileDataLatest;
using WindLDR.DataClasses.PLCFile.SubFile.Subroutine;
using WindLDR.DataClasses.PLCFile.SubFile.TagManagerSubFileData;
using WindLDR.DataClasses.PLCFile.SubFile.UndoRedoSubFileData;
using WindLDR.DataClasses.PLCFile.SubFile.UserSettingsSubFileData;
using WindLDR.DataClasses.PLCFile.SubFile.WindLDRFPSettingSubFileData;
using WindLDR.DataClasses.PLCFile.SVGFileSettings;
using WindLDR.DataClasses.PLCFile.SymbolAndAddressFileSettings;
using WindLDR.DataClasses.PLCFile.SymbolAndAddressFileSettings.SymbolAddressComment;
using WindLDR.DataClasses.PLCFile.TableDataInTreeViewFileSettings.IOTableFileData;
using WindLDR.DataClasses.PLCFile.TableDataInTreeViewFileSettings.MemoryStackFileData;
using WindLDR.DataClasses.PLCFile.TableDataInTreeViewFileSettings.ParameterTableFileData;
using WindLDR.DataClasses.PLCFile.TableDataInTreeViewFileSettings.StationTableFileData;
using WindLDR.DataClasses.PLCFile.TagListFileSettings;
using WindLDR.DataClasses.PLCFile.TagListFileSettings.TagListXMLFileData;
using WindLDR.DataClasses.PLCMemory.ReferenceTable;
using WindLDR.DataClasses.ReferenceTable;
using WindLDR.DataClasses.TagManagement.PredefinedMemories;
using WindLDR.DataClasses.UserManagement.LevelAccess;
using WindLDR.DataClasses.UserManagement.UPasswordParameter;
using WindLDR.DataClasses.WindLDRFP;
using WindLDR.DataClasses.PLCByte;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DataClasses.PLCs.ProjectFolderInfo;
using WindLDR.DataClasses.TagManagement.Variable;
using WindLDR.DataClasses.Upload;
using WindLDR.DataClasses.WindLDRFP.Editor;
using WindLDR.DataClasses.WindLDRFP.ObjectManagement;
using WindLDR.DataClasses.WindLDRFP.TagManagement;
using WindLDR.DataClasses.WindLDRFP.TagManagement.PredefinedMemories;
using WindLDR.DataClasses.WindLDRFP.TagManagement.Variable;
using WindLDR.TagManager.ExportTagList;
using WindLDR.DataClasses.WindLDRFP.UserManagement.LevelAccess;

using WindLDR.DataClasses.RungManagement.RungSingleLineData;
using WindLDR.DataClasses.Undo.DeleteInfo.Rung;
using WindLDR.DataClasses.TagManagement.VariableMemories;
using WindLDR.Forms.FileModificationDialog;
using WindLDR.DataClasses.PLCFile.CommonFileOperation;
using WindLDR.CommonInterfaces.SaveFileWrapper;
using WindLDR.DataClasses.PLCFile.FBDFileSettings;
using NV4_Receive_Module_0.NV4Communication;

using static FBDWindLDR.WindLD.FBD.Constants.ConstantSimu;
using System.ServiceModel.Activation;
using WindLDR.Mem.Static;
using WindLDR.Tag.Var;
using WindLDR.USegment.Tag.Var;
using WindLDR.FlagArea;
using WindLDR.RungComment;
using System.Runtime.CompilerServices;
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
        /// Each handler is removed before it is added so that repeated calls leave exactly one
        /// subscription. Removing a handler that is not attached does nothing.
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
        /// These properties expose controls owned by UCLadder under the names the rest of the form
        /// uses. They hold no state and always return the control currently inside UCLadder.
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

        private RibbonBarEx RibBarLadder
        {
            get { return UCLadder.ribLadder; }
        }

        /// <summary>
        /// Same remove-then-add pattern as SetShowHideControlEvents, so each value change fires its
        /// handler once, however often this method runs.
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
        /// Same pass-through pattern for the controls owned by UCFont.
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

        private RibbonBarEx RibFont
        {
            get { return UCFont.ribFont; }
        }

        /// <summary>
        /// Only the dialog launcher is wired here; the font controls themselves get no handlers in
        /// this method.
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

        private RibbonBarEx RibZoom
        {
            get { return UCZoom.ribZoom; }
        }

        /// <summary>
        /// The zoom buttons use RegisterButtonClickEvent, which gives the same once-only
        /// subscription.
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

        private RibbonBarEx RibWindow
        {
            get { return UCWindow.ribWindow; }
        }

        /// <summary>
        /// The window buttons use RegisterButtonClickEvent as well, so repeated setup never doubles
        /// their Click handlers.
        /// </summary>
        private void SetWindowControlEvents()
        {
            RegisterButtonClickEvent(UCWindow.btnCloseAll, new EventHandler(btnCloseAll_Click));
            RegisterButtonClickEvent(UCWindow.btnWindowCapture, new EventHandler(btnWindowCapture_Click));
        }

        /// <summary>
        /// A fresh EventHandler for the same method and target compares equal to the one already
        /// attached. The removal therefore finds it, and the button keeps a single subscription.
        /// </summary>
        private void RegisterButtonClickEvent(ButtonItem button, EventHandler eventHandler)
        {
            button.Click -= eventHandler;
            button.Click += eventHandler;
        }

        /// <summary>
        /// Despite their names, the three helpers below only detach the editing, bookmark and find
        /// handlers; nothing is attached here.
        /// </summary>
        private void UnRegisterControlEventsForFBD()
        {
            SetEditingControlEventsForFBD();
            SetBookmarkControlEventsForFBD();
            SetFindControlEventsForFBD();
        }

        private void SetEditingControlEventsForFBD()
        {
            DeRegisterButtonClickEvent(userInstr.btnSelectRung, new EventHandler(btnSelectRung_Click));
            DeRegisterButtonClickEvent(userEditing.btnEditCoil, new EventHandler(btnEditCoil_Click));
            DeRegisterButtonClickEvent(userEditing.btnDeleteLadderLine, new EventHandler(btnDeleteLadderLine_Click));
            DeRegisterButtonClickEvent(userEditing.btnDeleteColumn, new EventHandler(btnDeleteColumn_Click));
            DeRegisterButtonClickEvent(userEditing.btnDeleteRung, new EventHandler(btnDeleteRung_Click));
            DeRegisterButtonClickEvent(userEditing.btnAppendLadderLine, new EventHandler(btnAppendLadderLine_Click));
            // btnAppend shares btnAppendLadderLine's handler, so both buttons are detached
            // separately.
            DeRegisterButtonClickEvent(userEditing.btnAppend, new EventHandler(btnAppendLadderLine_Click));
            DeRegisterButtonClickEvent(userEditing.btnAppendColumn, new EventHandler(btnAppendColumn_Click));
            DeRegisterButtonClickEvent(userEditing.btnAppendRung, new EventHandler(btnAppendRung_Click));
            DeRegisterButtonClickEvent(userEditing.btnInsertLadderLine, new EventHandler(btnInsertLadderLine_Click));
            // btnInsert shares btnInsertLadderLine's handler, so both buttons are detached
            // separately.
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

        private void SetBookmarkControlEventsForFBD()
        {
            // Both bookmark popup buttons share the btnSetBookmark_PopupOpen handler.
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

        private void SetFindControlEventsForFBD()
        {
            // The main and ribbon variants of Replace and Find share one handler each, and each
            // button is detached on its own.
            DeRegisterButtonClickEvent(userFind.btnGoto, new EventHandler(btnLineJump_Click));
            DeRegisterButtonClickEvent(userFind.btnReplaceMain, new EventHandler(btnReplace_Click));
            DeRegisterButtonClickEvent(userFind.btnReplace, new EventHandler(btnReplace_Click));
            DeRegisterButtonClickEvent(userFind.btnInvertNONC, new EventHandler(btnInvertNONC_Click));
            DeRegisterButtonClickEvent(userFind.btnFindMain, new EventHandler(btnFind_Click));
            DeRegisterButtonClickEvent(userFind.btnFind, new EventHandler(btnFind_Click));
            DeRegisterButtonClickEvent(userFind.btnFindInstruction, new EventHandler(btnFindInstruction_Click));            
        }

        /// <summary>
        /// Removal only. A handler that is not attached is ignored, so this can run whether or not
        /// the matching Register call has happened.
        /// </summary>
        private void DeRegisterButtonClickEvent(ButtonItem button, EventHandler eventHandler)
        {
            button.Click -= eventHandler;
        }      

        /// <summary>
        /// Opens the .pjw or .cod project found at fileName for the PLC type given by the
        /// operator-panel editor. errcode is ArgumentError for an unknown PLC type, a missing
        /// project file or a failed model switch, and UnknownError for a failed close or open or
        /// any exception.
        /// </summary>
        public WindLDRInit OpenWindLDRProject(int nv4Handle, string fileName, int plcType)
        {
            WindLDRInit res;
            string projectPath = string.Empty;

            // WindLDRInit is a struct filled field by field. These fields are set before the try
            // so that every exit, including the ArgumentError returns and the catch, reports this
            // process ID and handler.
            res.processID = Process.GetCurrentProcess().Id;
            res.handle = CommunicationManager.TCE.NV4Communicator.Instance.WindLDRHandler;
            res.errcode = NV4IFReturnValue.Success;

            try
            {
                string memberfield_PLCType = CommunicationManager.TCE.NV4Communicator.Instance.GetPLCName(plcType);
                if (string.IsNullOrEmpty(memberfield_PLCType))
                {
                    res.errcode = NV4IFReturnValue.ArgumentError;
                    return res;
                }

                if (fileName != string.Empty)
                {
                    string infobasePath = fileName;
                    // fileName may name either a project file or its folder; an existing file is
                    // replaced by its directory. A path that exists as neither makes
                    // Directory.GetFiles throw, which the catch turns into UnknownError. A null
                    // fileName passes the empty check and also ends in that catch.
                    if (File.Exists(infobasePath))
                    {
                        infobasePath = System.IO.Path.GetDirectoryName(infobasePath);
                    }

                    string extension = string.Empty;
                    // Directory.GetFiles with a three-letter extension pattern also matches longer
                    // extensions that begin with it, such as ".pjwx", so each hit is rechecked for
                    // an exact ".pjw". The first exact match in enumeration order wins, and a .pjw
                    // file is always preferred over a .cod file.
                    foreach (string fileNameWithExtension in Directory.GetFiles(infobasePath, "*.pjw"))
                    {
                        extension = System.IO.Path.GetExtension(fileNameWithExtension).ToLowerInvariant();
                        if (extension == ".pjw")
                        {
                            projectPath = fileNameWithExtension;
                            break;
                        }
                    }

                    if (string.IsNullOrEmpty(projectPath))
                    {
                        // Same exact-extension check as above; this search runs only when the
                        // folder holds no .pjw file.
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

                    if (string.IsNullOrEmpty(projectPath))
                    {
                        res.errcode = NV4IFReturnValue.ArgumentError;
                        return res;
                    }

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

                // Stored before any PLC branch runs. An empty fileName leaves this path empty, and
                // it is set even when the PLC name matches none of the branches below.
                CommunicationManager.TCE.NV4Communicator.Instance.OpenFileName = projectPath;

                // Names are compared as exact, case-sensitive strings returned by GetPLCName. A
                // failed close does not stop the open; either failure leaves UnknownError, and a
                // successful open does not clear an error set by the close.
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

                // A PLC name that matches none of the branches reaches this point with Success and
                // nothing opened.
                return res;
            }
            catch (Exception e)
            {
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
                // Runs on every exit, after the return value has been copied. It logs the resolved
                // projectPath rather than the fileName argument, and projectPath is still empty
                // when the call fails before a project is found. For handle 5, no path found and
                // plcType 2, the argument list is "5,,2".
                ErrorLogHandler.Instance.AddSentAppInterfaceLogNV4(
                    "NV4->WLR",                                                                     // FromTo
                    "OpenWindLDRProject",                                                           // FunctionName
                    nv4Handle.ToString() + "," + projectPath + "," + plcType.ToString(),            // ArgumentList
                    res.errcode.ToString()                                                          // ReturnValue
                    );
            }
        }

        /// <summary>
        /// Shows the BACnet/IP settings of the main program to the operator-panel editor. The
        /// result is Success for OK or Cancel, and UnknownError if tag loading fails or an
        /// exception occurs.
        /// </summary>
        public int ShowBACnetDialog(List<TagInfo> tagInfo, IntPtr owner)
        {
            int retnum = NV4IFReturnValue.Success;

            try
            {
                GartaVan.BACNet.Dialog.BACnetIPSettingDialog bacnetIPSettingDialog = null;
                // The panel editor's tags are loaded into the tag manager before the dialog opens.
                // A null list or a failed load returns UnknownError without showing the dialog.
                if (tagInfo == null || !CommunicationManager.TCE.NV4Communicator.Instance.SetTagInfoFromNV4(mainForm.tagManager, tagInfo, this.CreateSymbolTableAction))
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(
                        "Error UpdateTagInfoFromNV4 for ShowBACnetDialog", string.Empty, Enums.ErrorType.Exception));

                    retnum = NV4IFReturnValue.UnknownError;
                    return retnum;
                }
                ILadder ld = (ILadder)MainController.Instance.GetMainProgram();

                CommonDelegateBACnet.Instance.InitializeBACNetTagAndLadder(mainForm.tagManager, ld);
                bacnetIPSettingDialog = new GartaVan.BACNet.Dialog.BACnetIPSettingDialog();
                // The dialog edits a clone, so Cancel leaves the ladder's table untouched. On OK
                // the edited copy is cloned again before it is stored, so the ladder never shares
                // an instance with this working copy.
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
                // WindowWrapper makes the caller's window handle the owner of the dialog. Cancel
                // also returns Success.
                if (bacnetIPSettingDialog.ShowDialog(new WindowWrapper(owner)) == System.Windows.Forms.DialogResult.OK)
                {
                    myBACnetIPDataTable.SetBacnetIPBaseData(bacnetIPSettingDialog.BACnetIPBaseData);
                    myBACnetIPDataTable.SetBACnetIPDeviceData(bacnetIPSettingDialog.BACnetIPDeviceData);
                    myBACnetIPDataTable.SetBACnetIPAnalogInputDataList(bacnetIPSettingDialog.BACnetIPAnalogInputDataList);
                    myBACnetIPDataTable.SetBACnetIPAnalogOutputDataList(bacnetIPSettingDialog.BACnetIPAnalogOutputDataList);
                    myBACnetIPDataTable.SetBACnetIPAnalogValueDataList(bacnetIPSettingDialog.BACnetIPAnalogValueDataList);
                    myBACnetIPDataTable.SetBACnetIPBinaryInputDataList(bacnetIPSettingDialog.BACnetIPBinaryInputDataList);
                    myBACnetIPDataTable.SetBACnetIPBinaryOutputDataList(bacnetIPSettingDialog.BACnetIPBinaryOutputDataList);
                    myBACnetIPDataTable.SetBACnetIPBinaryValueDataList(bacnetIPSettingDialog.BACnetIPBinaryValueDataList);
                    ld.BACnetIPDataTableData = (GartaVan.BACNet.DataClasses.BACnetIPDataTable)myBACnetIPDataTable.Clone();

                    // BACnet is switched on whenever the user presses OK, even if nothing was
                    // changed. The table has already been stored at this point, so if the settings
                    // object is not FAS_HGxG the exception is reported as UnknownError after the
                    // table has been replaced.
                    FAS_HGxG HG_FAS = (ld.GetPlc().GetFunctionAreaSettings() as FAS_HGxG);
                    HG_FAS.EnableBACnet = true;
                    HG_FAS.DataMembersToFAS();
                }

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
                    "ShowBACnetDialog",                                     // FunctionName
                    GetTagInfoString(tagInfo) + "," + owner.ToString(),     // ArgumentList
                    retnum.ToString()                                       // ReturnValue
                    );
            }
        }

        public int ShowExpansionModuleEditorDialog(List<TagInfo> tagInfo, IntPtr owner)
        {
            int retnum = NV4IFReturnValue.Success;

            try
            {
                // Same precondition as ShowBACnetDialog: the panel's tags must load into the tag
                // manager before the editor opens; otherwise the result is UnknownError and no
                // dialog is shown.
                if (tagInfo == null || !CommunicationManager.TCE.NV4Communicator.Instance.SetTagInfoFromNV4(mainForm.tagManager, tagInfo, this.CreateSymbolTableAction))
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(
                        "Error UpdateTagInfoFromNV4 for ShowExpansionModuleEditorDialog", string.Empty, Enums.ErrorType.Exception));

                    retnum = NV4IFReturnValue.UnknownError;
                    return retnum;
                }

                Form frm = new ExpansionModuleEditorHGxG_V((ILadder)MainController.Instance.GetMainProgram());
                frm.StartPosition = FormStartPosition.CenterScreen;
                // The dialog result is not inspected, so OK and Cancel both return Success.
                frm.ShowDialog(new WindowWrapper(owner));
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
        /// Verifies the expansion modules, then writes the main program to project.cod under
        /// pathName for the panel editor.
        /// </summary>
        private int DownloadWindlDRProjectForHGxG_V(string pathName)
        {
            int retnum = NV4IFReturnValue.Success;

            // The output name is fixed, so every call targets the same project.cod inside
            // pathName.
            string projectPath = System.IO.Path.Combine(pathName, "project.cod");
            
            // The editor form is built only to run its verification and is never shown. Warning
            // counts as passing; any other non-Success code is returned before anything is
            // written.
            ExpansionModuleEditorHGxG_V emea = new ExpansionModuleEditorHGxG_V((ILadder)MainController.Instance.GetMainProgram());
            retnum = emea.VerifyExpansionModuleForCODcreation();
            if (NV4IFReturnValue.Success != retnum && NV4IFReturnValue.Warning != retnum)
            {
                return retnum;
            }

            // After a Warning from verification, a successful download still returns Warning
            // rather than Success.
            if (!(MainController.Instance as LDRHGxGMainController).DownLoadProjectForNV4(projectPath))
            {
                retnum = NV4IFReturnValue.UnknownError;
                return retnum;
            }
            return retnum;
        }

        private int DownloadWindlDRProjectForFT2ATouch(string pathName)
        {
            int retnum = NV4IFReturnValue.Success;

            // Same fixed output name as the HGxG-V path. There is no expansion-module check here,
            // and any failure is reported as LadderCompileError.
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
