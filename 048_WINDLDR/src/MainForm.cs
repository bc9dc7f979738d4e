/*
 * Wires the ribbon of the main ladder-editing window. Each ribbon group (clipboard, subroutine,
 * instruction, text, line, editing, bookmark, find, program, arrange, transfer) is held in its own
 * user control field. MainForm exposes that control's buttons, item containers and ribbon bar
 * through read-only properties, and a Set...ControlEvents method per group attaches click handlers
 * through RegisterButtonClickEvent. Several buttons share one handler, so a main button and its
 * counterpart do the same thing. The Online tab is built at runtime: six ribbon bars are moved
 * into ribPanelOnline at fixed x offsets, and only then are their events wired. Every wiring
 * method reads the user control fields directly, so it throws NullReferenceException if called
 * before those controls exist.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.UserControls;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;
using WindOINV4.WCFNetNamedPipeService;


namespace WINDLDR
{
    /// <summary>
    /// The MainWindow of WindLDR application. User would be starting his Ladder 
    /// programming from here
    /// </summary>
    public partial class MainForm : Office2007RibbonForm, IWindLDRServerToNV, IWindLDRServerToWindLDR, IWindLDRServerToSimulator
    {
        #region Clipboard

        /// <summary>
        /// Attaches the clipboard handlers. btnPaste and btnPasteMain both route to btnPaste_Click,
        /// so either paste button performs the same paste. Incremental paste, cut and copy each
        /// have a handler of their own.
        /// </summary>
        private void SetClipboardControlEvents()
        {
            RegisterButtonClickEvent(userCB.btnCut, new EventHandler(btnCut_Click));
            RegisterButtonClickEvent(userCB.btnCopy, new EventHandler(btnCopy_Click));
            RegisterButtonClickEvent(userCB.btnIncrementalPaste, new EventHandler(btnIncrementalPaste_Click));
            RegisterButtonClickEvent(userCB.btnPaste, new EventHandler(btnPaste_Click));
            RegisterButtonClickEvent(userCB.btnPasteMain, new EventHandler(btnPaste_Click));
        }

        #endregion

        #region Subroutine

        /// <summary>
        /// Each of these getters reads the userSubR field again on every call, so it always returns
        /// the control's current button rather than a copy held by MainForm. It throws
        /// NullReferenceException while userSubR itself is null.
        /// </summary>
        private ButtonItem ButtonListSubroutine
        {
            get { return userSubR.btnListSubroutine; }
        }

        private ButtonItem ButtonNewSubroutine
        {
            get { return userSubR.btnNewSubroutine; }
        }

        private ButtonItem ButtonImportSubroutine
        {
            get { return userSubR.btnImportSubroutine; }
        }

        private ItemContainer ItemContainerSubroutine
        {
            get { return userSubR.itemContainerSubroutine; }
        }

        /// <summary>
        /// This getter is public, while the subroutine button and container wrappers above are
        /// private. Code outside MainForm can therefore reach the whole subroutine bar, for example
        /// to pass it to EnableDisableRibbonControls, but it cannot reach its single buttons
        /// through MainForm.
        /// </summary>
        public RibbonBar RibSubroutine
        {
            get { return userSubR.ribSubroutine; }
        }

        /// <summary>
        /// Registers one handler per subroutine sub-menu entry: new and import for subroutines, new
        /// and import for user-defined macros, import of everything, and import of the main
        /// program. The list, new and import buttons exposed by the properties above get no click
        /// handler in this method.
        /// </summary>
        private void SetSubroutineControlEvents()
        {
            RegisterButtonClickEvent(userSubR.btnSubMenuNewSubroutine, new EventHandler(btnSubMenuNewSubroutine_Click));
            RegisterButtonClickEvent(userSubR.btnSubMenuImportSubroutine, new EventHandler(btnSubMenuImportSubroutine_Click));
            RegisterButtonClickEvent(userSubR.btnSubMenuNewUserDefinedMacro, new EventHandler(btnSubMenuNewUserDefineMacro_Click));
            RegisterButtonClickEvent(userSubR.btnSubMenuImportUserDefinedMacro, new EventHandler(btnSubMenuImportUserDefineMacro_Click));
            RegisterButtonClickEvent(userSubR.btnSubMenuImportAll, new EventHandler(btnSubMenuImportAll_Click));
            RegisterButtonClickEvent(userSubR.btnSubMenuImportMainProgram, new EventHandler(btnSubMenuImportMainProgram_Click));
        }

        #endregion

        #region Instruction

        /// <summary>
        /// Only ButtonSelectCoilMain and ButtonSelectCoil are internal, so other classes in the
        /// assembly can reach those two instruction buttons. The remaining instruction wrappers are
        /// visible only inside MainForm.
        /// </summary>
        private ButtonItem ButtonMacroInstructions
        {
            get { return userInstr.btnMacroInstructions; }
        }

        internal ButtonItem ButtonSelectCoilMain
        {
            get { return userInstr.btnSelectCoilMain; }
        }

        internal ButtonItem ButtonSelectCoil
        {
            get { return userInstr.btnSelectCoil; }
        }

        private ButtonItem ButtonSelectRung
        {
            get { return userInstr.btnSelectRung; }
        }

        private ButtonItem ButtonSelectAll
        {
            get { return userInstr.btnSelectAll; }
        }

        private ButtonItem ButtonAdvancedInstructions
        {
            get { return userInstr.btnAdvancedInstructions; }
        }

        private ButtonItem ButtonTerminal
        {
            get { return userInstr.btnTerminal; }
        }

        private ButtonItem ButtonBasicInstructions
        {
            get { return userInstr.btnBasicInstructions; }
        }

        public RibbonBar RibInstruction
        {
            get { return userInstr.ribInstruction; }
        }

        /// <summary>
        /// Both coil-select buttons are given btnSelectCoilMain_Click, so clicking either of them
        /// runs identical selection code. Select Rung and Select All each keep a handler of their
        /// own.
        /// </summary>
        private void SetInstructionControlEvents()
        {
            RegisterButtonClickEvent(userInstr.btnSelectRung, new EventHandler(btnSelectRung_Click));
            RegisterButtonClickEvent(userInstr.btnSelectAll, new EventHandler(btnSelectAll_Click));
            RegisterButtonClickEvent(userInstr.btnSelectCoilMain, new EventHandler(btnSelectCoilMain_Click));
            RegisterButtonClickEvent(userInstr.btnSelectCoil, new EventHandler(btnSelectCoilMain_Click));
            // The handler is removed before it is added, so running this method again still leaves
            // exactly one subscription and one call per mouse-down. In C#, removing a delegate
            // that is not attached does nothing, so the first run is unaffected.
            userInstr.ribInstruction.DialogLauncherMouseDown -= new MouseEventHandler(ribInstruction_DialogLauncherMouseDown);
            userInstr.ribInstruction.DialogLauncherMouseDown += new MouseEventHandler(ribInstruction_DialogLauncherMouseDown);
        }

        #endregion

        #region Text

        /// <summary>
        /// This getter is public, so code outside the form can reach the text ribbon bar, for
        /// instance to enable or disable it as a whole.
        /// </summary>
        public RibbonBar RibText
        {
            get { return userText.ribText; }
        }

        /// <summary>
        /// Only the text button is wired. ButtonTextObject in the Line region reads the same
        /// userText.btnText field, so both names refer to this one button and this one handler.
        /// </summary>
        private void SetTextControlEvents()
        {
            RegisterButtonClickEvent(userText.btnText, new EventHandler(btnText_Click));
        }

        #endregion

        #region Line

        /// <summary>
        /// These line wrappers read from userLine. ButtonDrawLine and ButtonErasor are internal, so
        /// other classes in the assembly can reach them, while the other line buttons stay private
        /// to the form.
        /// </summary>
        private ButtonItem ButtonDrawVerticalLine
        {
            get { return userLine.btnDrawVerticalLine; }
        }

        internal ButtonItem ButtonDrawLine
        {
            get { return userLine.btnDrawLine; }
        }

        private ButtonItem ButtonDrawHorizontalLine
        {
            get { return userLine.btnDrawHorizontalLine; }
        }

        internal ButtonItem ButtonErasor
        {
            get { return userLine.btnErasor; }
        }

        /// <summary>
        /// This property sits among the line wrappers but reads userText, not userLine. It returns
        /// the same button that SetTextControlEvents wires.
        /// </summary>
        internal ButtonItem ButtonTextObject
        {
            get { return userText.btnText; }
        }

        private ItemContainer ItemContainerDrawLine
        {
            get { return userLine.itemContainerDrawLine; }
        }

        private ItemContainer ItemContainerHVLine
        {
            get { return userLine.itemContainerHVLine; }
        }

        public RibbonBar RibLine
        {
            get { return userLine.ribLine; }
        }

        /// <summary>
        /// Only the horizontal and vertical line buttons get handlers in this method. btnDrawLine
        /// and btnErasor are exposed as properties but are not registered here.
        /// </summary>
        private void SetLineControlEvents()
        {
            RegisterButtonClickEvent(userLine.btnDrawHorizontalLine, new EventHandler(btnDrawHorizontalLine_Click));
            RegisterButtonClickEvent(userLine.btnDrawVerticalLine, new EventHandler(btnDrawVerticalLine_Click));
        }

        #endregion

        #region Editing

        /// <summary>
        /// These editing wrappers all read userEditing and are private, so only MainForm code
        /// reaches the editing buttons through them.
        /// </summary>
        private ButtonItem ButtonEditCoil
        {
            get { return userEditing.btnEditCoil; }
        }

        private ButtonItem ButtonDelete
        {
            get { return userEditing.btnDelete; }
        }

        private ButtonItem ButtonDeleteSelection
        {
            get { return userEditing.btnDeleteSelection; }
        }

        private ButtonItem ButtonDeleteLadderLine
        {
            get { return userEditing.btnDeleteLadderLine; }
        }

        private ButtonItem ButtonDeleteColumn
        {
            get { return userEditing.btnDeleteColumn; }
        }

        private ButtonItem ButtonDeleteRung
        {
            get { return userEditing.btnDeleteRung; }
        }

        private ButtonItem ButtonAppend
        {
            get { return userEditing.btnAppend; }
        }

        private ButtonItem ButtonAppendLadderLine
        {
            get { return userEditing.btnAppendLadderLine; }
        }

        private ButtonItem ButtonAppendColumn
        {
            get { return userEditing.btnAppendColumn; }
        }

        private ButtonItem ButtonAppendRung
        {
            get { return userEditing.btnAppendRung; }
        }

        private ButtonItem ButtonInsert
        {
            get { return userEditing.btnInsert; }
        }

        private ButtonItem ButtonInsertLadderLine
        {
            get { return userEditing.btnInsertLadderLine; }
        }

        private ButtonItem ButtonInsertColumn
        {
            get { return userEditing.btnInsertColumn; }
        }

        private ButtonItem ButtonInsertRung
        {
            get { return userEditing.btnInsertRung; }
        }

        private ItemContainer ItemContainerInsertAppendDelete
        {
            get { return userEditing.itemContainerInsertAppendDelete; }
        }

        private ItemContainer ItemContainerDisableSplitJoin
        {
            get { return userEditing.itemContainerDisableSplitJoin; }
        }

        private ButtonItem ButtonSplitRung
        {
            get { return userEditing.btnSplitRung; }
        }

        private ButtonItem ButtonJoinRung
        {
            get { return userEditing.btnJoinRung; }
        }

        private ButtonItem ButtonEnableDisableRung
        {
            get { return userEditing.btnEnableDisableRung; }
        }

        private ButtonItem ButtonIncrementCoil
        {
            get { return userEditing.btnIncrementCoil; }
        }

        private ButtonItem ButtonDecrementCoil
        {
            get { return userEditing.btnDecrementCoil; }
        }

        private ButtonItem ButtonSwitchCoil
        {
            get { return userEditing.btnSwitchCoil; }
        }

        private ItemContainer ItemContainerIncreamentDecreament
        {
            get { return userEditing.itemContainerIncreamentDecreament; }
        }

        private ButtonItem ButtonEditRungComment
        {
            get { return userEditing.btnEditRungComment; }
        }

        /// <summary>
        /// RibEditing is private, unlike RibSubroutine, RibInstruction, RibText and RibLine, so
        /// code outside the form cannot obtain the editing bar through MainForm.
        /// </summary>
        private RibbonBar RibEditing
        {
            get { return userEditing.ribEditing; }
        }

        /// <summary>
        /// btnAppend shares btnAppendLadderLine_Click and btnInsert shares
        /// btnInsertLadderLine_Click, so clicking the plain Append or Insert button appends or
        /// inserts a ladder line. Columns and rungs have separate buttons with separate handlers.
        /// Every other editing button maps to a handler of its own.
        /// </summary>
        private void SetEditingControlEvents()
        {
            RegisterButtonClickEvent(userEditing.btnEditCoil, new EventHandler(btnEditCoil_Click));
            RegisterButtonClickEvent(userEditing.btnDelete, new EventHandler(btnDelete_Click));
            RegisterButtonClickEvent(userEditing.btnDeleteSelection, new EventHandler(btnDeleteSelection_Click));
            RegisterButtonClickEvent(userEditing.btnDeleteLadderLine, new EventHandler(btnDeleteLadderLine_Click));
            RegisterButtonClickEvent(userEditing.btnDeleteColumn, new EventHandler(btnDeleteColumn_Click));
            RegisterButtonClickEvent(userEditing.btnDeleteRung, new EventHandler(btnDeleteRung_Click));
            RegisterButtonClickEvent(userEditing.btnAppendLadderLine, new EventHandler(btnAppendLadderLine_Click));
            RegisterButtonClickEvent(userEditing.btnAppend, new EventHandler(btnAppendLadderLine_Click));
            RegisterButtonClickEvent(userEditing.btnAppendColumn, new EventHandler(btnAppendColumn_Click));
            RegisterButtonClickEvent(userEditing.btnAppendRung, new EventHandler(btnAppendRung_Click));
            RegisterButtonClickEvent(userEditing.btnInsertLadderLine, new EventHandler(btnInsertLadderLine_Click));
            RegisterButtonClickEvent(userEditing.btnInsert, new EventHandler(btnInsertLadderLine_Click));
            RegisterButtonClickEvent(userEditing.btnInsertColumn, new EventHandler(btnInsertColumn_Click));
            RegisterButtonClickEvent(userEditing.btnInsertRung, new EventHandler(btnInsertRung_Click));
            RegisterButtonClickEvent(userEditing.btnSplitRung, new EventHandler(btnSplitRung_Click));
            RegisterButtonClickEvent(userEditing.btnJoinRung, new EventHandler(btnJoinRung_Click));
            RegisterButtonClickEvent(userEditing.btnEnableDisableRung, new EventHandler(btnEnableDisableRung_Click));
            RegisterButtonClickEvent(userEditing.btnIncrementCoil, new EventHandler(btnIncrementCoil_Click));
            RegisterButtonClickEvent(userEditing.btnDecrementCoil, new EventHandler(btnDecrementCoil_Click));
            RegisterButtonClickEvent(userEditing.btnSwitchCoil, new EventHandler(btnSwitchCoil_Click));
            RegisterButtonClickEvent(userEditing.btnEditRungComment, new EventHandler(btnEditRungComment_Click));
        }

        #endregion

        #region Bookmark

        /// <summary>
        /// ButtonJumpToBookmark and ButtonSetBookmark are internal; the ten numbered slots 0 to 9
        /// of each kind, the container, the bar and the new-bookmark button are private to the
        /// form.
        /// </summary>
        internal ButtonItem ButtonJumpToBookmark
        {
            get { return userBookmark.btnJumpToBookmark; }
        }

        private ButtonItem ButtonJumpToBookmark0
        {
            get { return userBookmark.btnJumpToBookmark0; }
        }

        private ButtonItem ButtonJumpToBookmark1
        {
            get { return userBookmark.btnJumpToBookmark1; }
        }

        private ButtonItem ButtonJumpToBookmark2
        {
            get { return userBookmark.btnJumpToBookmark2; }
        }

        private ButtonItem ButtonJumpToBookmark3
        {
            get { return userBookmark.btnJumpToBookmark3; }
        }

        private ButtonItem ButtonJumpToBookmark4
        {
            get { return userBookmark.btnJumpToBookmark4; }
        }

        private ButtonItem ButtonJumpToBookmark5
        {
            get { return userBookmark.btnJumpToBookmark5; }
        }

        private ButtonItem ButtonJumpToBookmark6
        {
            get { return userBookmark.btnJumpToBookmark6; }
        }

        private ButtonItem ButtonJumpToBookmark7
        {
            get { return userBookmark.btnJumpToBookmark7; }
        }

        private ButtonItem ButtonJumpToBookmark8
        {
            get { return userBookmark.btnJumpToBookmark8; }
        }

        private ButtonItem ButtonJumpToBookmark9
        {
            get { return userBookmark.btnJumpToBookmark9; }
        }

        internal ButtonItem ButtonSetBookmark
        {
            get { return userBookmark.btnSetBookmark; }
        }

        private ButtonItem ButtonSetBookmark0
        {
            get { return userBookmark.btnSetBookmark0; }
        }

        private ButtonItem ButtonSetBookmark1
        {
            get { return userBookmark.btnSetBookmark1; }
        }

        private ButtonItem ButtonSetBookmark2
        {
            get { return userBookmark.btnSetBookmark2; }
        }

        private ButtonItem ButtonSetBookmark3
        {
            get { return userBookmark.btnSetBookmark3; }
        }

        private ButtonItem ButtonSetBookmark4
        {
            get { return userBookmark.btnSetBookmark4; }
        }

        private ButtonItem ButtonSetBookmark5
        {
            get { return userBookmark.btnSetBookmark5; }
        }

        private ButtonItem ButtonSetBookmark6
        {
            get { return userBookmark.btnSetBookmark6; }
        }

        private ButtonItem ButtonSetBookmark7
        {
            get { return userBookmark.btnSetBookmark7; }
        }

        private ButtonItem ButtonSetBookmark8
        {
            get { return userBookmark.btnSetBookmark8; }
        }

        private ButtonItem ButtonSetBookmark9
        {
            get { return userBookmark.btnSetBookmark9; }
        }

        private ItemContainer ItemContainerBookmark
        {
            get { return userBookmark.itemContainerBookmark; }
        }

        private RibbonBar RibBookmark
        {
            get { return userBookmark.ribBookmark; }
        }

        private ButtonItem ButtonNewBookmark
        {
            get { return userBookmark.btnNewBookmark; }
        }

        /// <summary>
        /// Lets code outside the form attach a bookmark button created for a saved bookmark to the
        /// same set handler that the fixed slots use. Because the handler is removed first, calling
        /// this again with the same button keeps one subscription, so a click never runs
        /// SetBookmark_OnClick twice through this method.
        /// </summary>
        public void SetBookmarkforSavedbookmark(ButtonItem btn)
        {
            btn.Click -= new EventHandler(SetBookmark_OnClick);
            btn.Click += new EventHandler(SetBookmark_OnClick);
        }

        /// <summary>
        /// The jump counterpart of SetBookmarkforSavedbookmark. It applies the same remove-then-add
        /// step to JumptoBookmark_OnClick, so repeated calls on the same button leave one
        /// subscription.
        /// </summary>
        public void JumpToforSavedbookmark(ButtonItem btn1)
        {
            btn1.Click -= new EventHandler(JumptoBookmark_OnClick);
            btn1.Click += new EventHandler(JumptoBookmark_OnClick);
        }

        /// <summary>
        /// Both bookmark drop-downs share btnSetBookmark_PopupOpen, so one handler prepares either
        /// popup before it opens. Every numbered jump slot shares JumptoBookmark_OnClick and every
        /// numbered set slot shares SetBookmark_OnClick. Since those handlers receive the same
        /// delegate for all ten slots, the sender argument is what tells the slots apart. The
        /// new-bookmark button has a separate handler.
        /// </summary>
        private void SetBookmarkControlEvents()
        {
            userBookmark.btnJumpToBookmark.PopupOpen += new DotNetBarManager.PopupOpenEventHandler(btnSetBookmark_PopupOpen);
            userBookmark.btnSetBookmark.PopupOpen += new DotNetBarManager.PopupOpenEventHandler(btnSetBookmark_PopupOpen);
            RegisterButtonClickEvent(userBookmark.btnJumpToBookmark0, new EventHandler(JumptoBookmark_OnClick));
            RegisterButtonClickEvent(userBookmark.btnJumpToBookmark1, new EventHandler(JumptoBookmark_OnClick));
            RegisterButtonClickEvent(userBookmark.btnJumpToBookmark1, new EventHandler(JumptoBookmark_OnClick));
            RegisterButtonClickEvent(userBookmark.btnJumpToBookmark2, new EventHandler(JumptoBookmark_OnClick));
            RegisterButtonClickEvent(userBookmark.btnJumpToBookmark3, new EventHandler(JumptoBookmark_OnClick));
            RegisterButtonClickEvent(userBookmark.btnJumpToBookmark4, new EventHandler(JumptoBookmark_OnClick));
            RegisterButtonClickEvent(userBookmark.btnJumpToBookmark5, new EventHandler(JumptoBookmark_OnClick));
            RegisterButtonClickEvent(userBookmark.btnJumpToBookmark6, new EventHandler(JumptoBookmark_OnClick));
            RegisterButtonClickEvent(userBookmark.btnJumpToBookmark7, new EventHandler(JumptoBookmark_OnClick));
            RegisterButtonClickEvent(userBookmark.btnJumpToBookmark8, new EventHandler(JumptoBookmark_OnClick));
            RegisterButtonClickEvent(userBookmark.btnJumpToBookmark9, new EventHandler(JumptoBookmark_OnClick));
            RegisterButtonClickEvent(userBookmark.btnSetBookmark0, new EventHandler(SetBookmark_OnClick));
            RegisterButtonClickEvent(userBookmark.btnSetBookmark1, new EventHandler(SetBookmark_OnClick));
            RegisterButtonClickEvent(userBookmark.btnSetBookmark2, new EventHandler(SetBookmark_OnClick));
            RegisterButtonClickEvent(userBookmark.btnSetBookmark3, new EventHandler(SetBookmark_OnClick));
            RegisterButtonClickEvent(userBookmark.btnSetBookmark4, new EventHandler(SetBookmark_OnClick));
            RegisterButtonClickEvent(userBookmark.btnSetBookmark5, new EventHandler(SetBookmark_OnClick));
            RegisterButtonClickEvent(userBookmark.btnSetBookmark6, new EventHandler(SetBookmark_OnClick));
            RegisterButtonClickEvent(userBookmark.btnSetBookmark7, new EventHandler(SetBookmark_OnClick));
            RegisterButtonClickEvent(userBookmark.btnSetBookmark8, new EventHandler(SetBookmark_OnClick));
            RegisterButtonClickEvent(userBookmark.btnSetBookmark9, new EventHandler(SetBookmark_OnClick));
            RegisterButtonClickEvent(userBookmark.btnNewBookmark, new EventHandler(btnNewBookmark_Click));
        }

        #endregion

        #region Find

        /// <summary>
        /// These find wrappers are private. Find and Replace each come as a main button plus a
        /// second button, and each pair is exposed under separate names.
        /// </summary>
        private ButtonItem ButtonGoto
        {
            get { return userFind.btnGoto; }
        }

        private ButtonItem ButtonReplaceMain
        {
            get { return userFind.btnReplaceMain; }
        }

        private ButtonItem ButtonReplace
        {
            get { return userFind.btnReplace; }
        }

        private ButtonItem ButtonInvertNONC
        {
            get { return userFind.btnInvertNONC; }
        }

        private ButtonItem ButtonFindMain
        {
            get { return userFind.btnFindMain; }
        }

        private ButtonItem ButtonFind
        {
            get { return userFind.btnFind; }
        }

        private ButtonItem ButtonFindInstruction
        {
            get { return userFind.btnFindInstruction; }
        }

        private ItemContainer ItemContainerFind
        {
            get { return userFind.itemContainerFind; }
        }

        private RibbonBar RibFind
        {
            get { return userFind.ribFind; }
        }

        /// <summary>
        /// btnGoto is wired to btnLineJump_Click, so the go-to button runs the line-jump handler.
        /// btnFindMain and btnFind share btnFind_Click, and btnReplaceMain and btnReplace share
        /// btnReplace_Click, so each pair behaves identically. Invert NO/NC and instruction search
        /// have their own handlers.
        /// </summary>
        private void SetFindControlEvents()
        {
            RegisterButtonClickEvent(userFind.btnGoto, new EventHandler(btnLineJump_Click));
            RegisterButtonClickEvent(userFind.btnReplaceMain, new EventHandler(btnReplace_Click));
            RegisterButtonClickEvent(userFind.btnReplace, new EventHandler(btnReplace_Click));
            RegisterButtonClickEvent(userFind.btnInvertNONC, new EventHandler(btnInvertNONC_Click));
            RegisterButtonClickEvent(userFind.btnFindMain, new EventHandler(btnFind_Click));
            RegisterButtonClickEvent(userFind.btnFind, new EventHandler(btnFind_Click));
            RegisterButtonClickEvent(userFind.btnFindInstruction, new EventHandler(btnFindInstruction_Click));
        }

        #endregion

        #region Program

        /// <summary>
        /// Program wrappers read userPrgm; the container property and the field it reads are both
        /// spelled itemContainerProrgam, so they must stay matched if either is renamed.
        /// </summary>
        private ButtonItem ButtonConvertLadder
        {
            get { return userPrgm.btnConvertLadder; }
        }

        private ButtonItem ButtonCompareProgram
        {
            get { return userPrgm.btnCompareProgram; }
        }

        private ButtonItem ButtonDownloadProgram
        {
            get { return userPrgm.btnDownloadProgram; }
        }

        private ItemContainer ItemContainerProrgam
        {
            get { return userPrgm.itemContainerProrgam; }
        }

        private RibbonBar RibProgram
        {
            get { return userPrgm.ribProgram; }
        }

        /// <summary>
        /// Each of the three program buttons (convert ladder, compare program, download program)
        /// gets a distinct handler.
        /// </summary>
        private void SetProgramControlEvents()
        {
            RegisterButtonClickEvent(userPrgm.btnConvertLadder, new EventHandler(btnConvertLadder_Click));
            RegisterButtonClickEvent(userPrgm.btnCompareProgram, new EventHandler(btnCompareProgram_Click));
            RegisterButtonClickEvent(userPrgm.btnDownloadProgram, new EventHandler(btnDownloadProgram_Click));
        }

        #endregion

        #region Arrange

        /// <summary>
        /// The arrange wrappers read arrangePrgm. ButtonAllignHorizontal and ButtonAllignBottom
        /// read btnAlignHorizontal and btnAlignBottom, so the property spelling differs from the
        /// field it returns.
        /// </summary>
        private ButtonItem ButtonAllignLeft
        {
            get { return arrangePrgm.btnAllignLeft; }
        }

        private ButtonItem ButtonAlignCenter
        {
            get { return arrangePrgm.btnAlignCenter; }
        }

        private ButtonItem ButtonAllignRight
        {
            get { return arrangePrgm.btnAllignRight; }
        }

        private ButtonItem ButtonAlignVertical
        {
            get { return arrangePrgm.btnAlignVertical; }
        }

        private ButtonItem ButtonAlignTop
        {
            get { return arrangePrgm.btnAlignTop; }
        }

        private ButtonItem ButtonAlignMiddle
        {
            get { return arrangePrgm.btnAlignMiddle; }
        }

        private ButtonItem ButtonAllignHorizontal
        {
            get { return arrangePrgm.btnAlignHorizontal; }
        }

        private ButtonItem ButtonAllignBottom
        {
            get { return arrangePrgm.btnAlignBottom; }
        }

        private ItemContainer ItemContainerArrange
        {
            get { return arrangePrgm.itemContainerArrange; }
        }

        private RibbonBar RibArrange
        {
            get { return arrangePrgm.ribArrange; }
        }

        /// <summary>
        /// Each of the eight alignment buttons gets its own handler. Registration order does not
        /// matter, because no two calls touch the same button.
        /// </summary>
        private void SetArrangeControlEvents()
        {
            RegisterButtonClickEvent(arrangePrgm.btnAlignBottom, new EventHandler(btnAlignBottom_Click));
            RegisterButtonClickEvent(arrangePrgm.btnAllignLeft, new EventHandler(btnAllignLeft_Click));
            RegisterButtonClickEvent(arrangePrgm.btnAllignRight, new EventHandler(btnAllignRight_Click));
            RegisterButtonClickEvent(arrangePrgm.btnAlignTop, new EventHandler(btnAlignTop_Click));
            RegisterButtonClickEvent(arrangePrgm.btnAlignVertical, new EventHandler(btnAlignVertical_Click));
            RegisterButtonClickEvent(arrangePrgm.btnAlignMiddle, new EventHandler(btnAlignMiddle_Click));
            RegisterButtonClickEvent(arrangePrgm.btnAlignCenter, new EventHandler(btnAlignCenter_Click));
            RegisterButtonClickEvent(arrangePrgm.btnAlignHorizontal, new EventHandler(btnAlignHorizontal_Click));
        }

        #endregion

        #region Online Tab

        /// <summary>
        /// Builds the Online tab from six ribbon bars owned by separate user controls and then
        /// wires them. The call order matters: the bars are placed first and their events are
        /// attached last.
        /// </summary>
        private void InitializeOnlineTab()
        {
            // Suspending layout stops the panel from laying itself out again after each of the six
            // Add calls. ResumeLayout and PerformLayout below then lay it out once, with every bar
            // already in place.
            ribPanelOnline.SuspendLayout();
            // Adding a bar to ribPanelOnline.Controls makes the panel its parent. A WinForms
            // control has only one parent, so the bar leaves whatever container held it before.
            ribPanelOnline.Controls.Add(userCommunication.ribCommunication);
            // Each Location is set right after its Add. The x offsets 3, 225, 400, 532, 667 and
            // 767, all at y 0, order the bars from left to right as Transfer, PLC, Monitors,
            // Simulation, AS-Interface and Communication. Moving one bar means checking the gaps
            // to its neighbours: for example, PLC at 225 leaves 222 pixels for Transfer, which
            // starts at 3.
            RibCommunication.Location = new Point(767, 0);
            ribPanelOnline.Controls.Add(userASInterface.ribASInterface);
            RibASInterface.Location = new Point(667, 0);
            ribPanelOnline.Controls.Add(userSimulation.ribSimulation);
            RibSimulation.Location = new Point(532, 0);
            ribPanelOnline.Controls.Add(userMonitor.ribMonitors);
            RibMonitors.Location = new Point(400, 0);
            ribPanelOnline.Controls.Add(userPLC.ribPLC);
            RibPLC.Location = new Point(225, 0);
            ribPanelOnline.Controls.Add(userTransfer.ribTransfer);
            RibTransfer.Location = new Point(3, 0);
            ribPanelOnline.ResumeLayout();
            ribPanelOnline.PerformLayout();
            // Events are attached only after every bar has been added and laid out.
            SetOnlineTabEvents();
        }

        /// <summary>
        /// Calls the six per-group wiring methods in the same left-to-right order as the bars, from
        /// Transfer to Communication.
        /// </summary>
        private void SetOnlineTabEvents()
        {
            SetTransferControlEvents();
            SetPLCControlEvents();
            SetMonitorsControlEvents();
            SetSimulationControlEvents();
            SetASInterfaceControlEvents();
            SetCommunicationControlEvents();
        }

        #endregion

        #region Transfer

        /// <summary>
        /// The transfer wrappers are private, and so is RibTransfer below, so code outside the form
        /// cannot reach any transfer button or the transfer bar through MainForm.
        /// </summary>
        private ButtonItem ButtonConfirm
        {
            get { return userTransfer.btnConfirm; }
        }

        private ButtonItem ButtonDownloadMain
        {
            get { return userTransfer.btnDownloadMain; }
        }

        private ButtonItem ButtonDownload
        {
            get { return userTransfer.btnDownload; }
        }

        private ButtonItem ButtonConvertDownloadMonitor
        {
            get { return userTransfer.btnConvertDownloadMonitor; }
        }

        private ButtonItem ButtonSystemProgramDownload
        {
            get { return userTransfer.btnSystemProgramDownload; }
        }

        private ButtonItem ButtonTest
        {
            get { return userTransfer.btnTest; }
        }

        private ButtonItem ButtonCancel
        {
            get { return userTransfer.btnCancel; }
        }

        private ButtonItem ButtonUploadMain
        {
            get { return userTransfer.btnUploadMain; }
        }

        private ButtonItem ButtonUpload
        {
            get { return userTransfer.btnUpload; }
        }

        private ButtonItem ButtonMemoryCartridgeUpload
        {
            get { return userTransfer.btnMemoryCartridgeUpload; }
        }

        private ButtonItem ButtonDeviceData
        {
            get { return userTransfer.btnDeviceData; }
        }

        private ButtonItem ButtonRuntimeProgram
        {
            get { return userTransfer.btnRuntimeProgram; }
        }

        private ItemContainer ItemContainerTransfer
        {
            get { return userTransfer.itemContainerTransfer; }
        }

        private RibbonBar RibTransfer
        {
            get { return userTransfer.ribTransfer; }
        }

        #endregion

        #region Windows and context menus

        /// <summary>
        /// These are public read-only views of the form's own fields. Other classes can use the
        /// context menus, status bar, docked windows and macro sheet, but cannot replace the
        /// fields, because no setters exist.
        /// </summary>
        public ButtonItem MainContextMenu
        {
            get { return btnMainContextMenu; }
        }

        public ContextMenuBar MainContextMenuBar
        {
            get { return mainContextMenu; }
        }

        public ButtonItem MonitoringContextMenu
        {
            get { return btnMonitoringContextMenu; }
        }

        public ContextMenuBar MonitoringContextMenuBar
        {
            get { return monitoringContextMenu; }
        }

        public Bar MainStatusBar
        {
            get { return mainStatusbar; }
        }

        public ProjectWindow ProjectWindow
        {
            get { return projectWindow; }
        }

        public InfoWindow InfoWindow
        {
            get { return infoWindow; }
        }

        public ToolboxWindow InstructionToolboxWindow
        {
            get { return toolboxWindow; }
        }

        public UserDefinedMacroSheet UserDefinedMacroSheet
        {
            get { return userDefinedMacroSheet; }
        }

        /// <summary>
        /// Whether the cross reference window is shown; setting it shows or hides its dock container.
        /// </summary>
        public bool IsCrossRefWindowVisible
        {
            get { return dockCrossReferenceWindow.Visible; }
            set { dockCrossReferenceWindow.Visible = value; }
        }

        /// <summary>
        /// Enables or disables every item of the ribbon bar, sub items included.
        /// </summary>
        public void EnableDisableRibbonControls(RibbonBar ribbon, bool flag)
        {
            // The work is handed to the shared Default instance of WNVScreenEntityManager from the
            // WindOINV3 namespace. The ribbon and flag are passed on unchanged, and the method
            // returns nothing of its own.
            WindOINV3.WNVScreenEntityManager.Default.EnableDisableControlItem(ribbon, flag);
        }

        /// <summary>
        /// Checks the monitor and simulation buttons to match the editor mode.
        /// </summary>
        public void SetSimulationMonitoringButtonState()
        {
            // Each button is checked only when enumEditorMode equals its mode. Because the field
            // holds one value, at most one of the two can be checked. For example, Monitor checks
            // ButtonStartMonitorMain and unchecks ButtonStartSimulation, and any other mode clears
            // both.
            ButtonStartMonitorMain.Checked = enumEditorMode == EnumEditorMode.Monitor;
            ButtonStartSimulation.Checked = enumEditorMode == EnumEditorMode.Simulation;
        }

        #endregion
    }
}
