/*
 * Edits and displays one ladder program inside a double-buffered panel, with two scroll bars that
 * select which part of the diagram is visible. Mouse, keyboard and drag-and-drop input become
 * screen-manager calls keyed by DiagramID. A press stores its ladder-space point in
 * m_ptStartPoint. ProcessCommand then reads the pending tool number from the active document's Tag
 * and passes it to ProcessInstruction, which places an instruction through one of the ShowDialog
 * overloads or changes the selection. Key handling moves the program cursor, BringCursorToFocus
 * scrolls it into view, and UpdateCurrentStartPosition copies it back into m_ptStartPoint, so the
 * next insertion follows the keyboard. Scroll bar values are ladder pixels, and GetClientAreaRect
 * and UpdateScrollBars both depend on that.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using CommonClasses;
using CommonClasses.DataClasses;
using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;
using CommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.MessageHandler;
using WindLDR.ScreenEntityManager;
using Enums = WindLDR.Globals.Enums;

namespace WINDLDR
{
    /// <summary>
    /// Abstract LDRDocument for one ladder diagram. It handles input and scrolling, and maps
    /// between panel pixels and ladder positions, for the program that DiagramID selects in the
    /// screen manager. Most handlers branch on the main form's EditorMode. Edit and OnlineEdit
    /// allow changes to the program. The two compiled-file modes allow set, reset, force and
    /// monitor actions.
    /// </summary>
    public abstract class LadderEditorPage : LDRDocument
    {
        #region { Constants }
        /// <summary>
        /// Top padding in pixels that HideUserDefinedMacroInstanceBar applies when the macro
        /// instance bar is hidden. ShowUserDefinedMacroInstanceBar sets the padding back to zero,
        /// because the bar docked at the top then takes that edge.
        /// </summary>
        protected static readonly int drawStartOffsetY = 4;
        #endregion

        #region { Class members }

        /// <summary>
        /// Program id passed to every screen-manager and tag-manager call on this page. It stays
        /// int.MinValue until a caller sets DiagramID. The value -1 is treated as the main program:
        /// the Enter handler then shows the MAIN_PROGRAM_0 text, and only for -1 does the FilePath
        /// setter change the application title and the main program's file name.
        /// </summary>
        private int m_iLadderDiagramID = int.MinValue;
        /// <summary>
        /// Ladder-space point of the last press, drag-over or keyboard cursor move. It is the
        /// insertion point for new instructions and the anchor of erase drags. Any handler that
        /// moves the program cursor must refresh it through UpdateCurrentStartPosition; otherwise
        /// the next placement lands at the old press.
        /// </summary>
        private Point m_ptStartPoint;
        /// <summary>
        /// Ladder-space end of an erase drag. MouseMove and MouseUp set it, and CallRefresh reads
        /// it to decide whether a repaint is needed.
        /// </summary>
        private Point m_ptEndPoint;
        /// <summary>
        /// True from an LDR_CHOICE_ERASE press until the release. While it is set, MouseMove draws
        /// the erase excursion from m_ptStartPoint.
        /// </summary>
        private bool m_bDrawLines = false;
        /// <summary>
        /// Set by a left press that reaches the selection code in ProcessInstruction. MouseMove
        /// then keeps extending the selection while any button is down. The default branch of
        /// MouseUp clears it.
        /// </summary>
        private bool m_bDragSelection = false;
        /// <summary>
        /// Set when a press outside Edit mode starts a program drag. MouseMove then calls
        /// DoDragDrop, and DragEnter accepts Ladder or Subroutine payloads outside Edit mode only
        /// while it is set. QueryContinueDrag clears it when Ctrl and the left button are both
        /// released, and MouseUp clears it in the default branch.
        /// </summary>
        private bool dragDropMode = false;
        /// <summary>
        /// Full path of the loaded file, stored by the FilePath setter. The Enter handler uses its
        /// file name as the page caption, except for the main program.
        /// </summary>
        private string m_sFilePath = null;
        /// <summary>
        /// Cursor saved before the page switches to SizeAll over the selection frame, or to Default
        /// over a scroll bar or the macro bar. It is put back when the pointer leaves those areas.
        /// </summary>
        private Cursor m_cursor;
        /// <summary>
        /// One-shot flag: the first OnPaint clears it and assigns FileName to itself.
        /// </summary>
        private bool m_resetText = true;
        /// <summary>
        /// Controller singleton cached once. The static MainController.mainForm is used next to it
        /// for form-level services such as the screen manager and tag manager.
        /// </summary>
        private MainController mainController = MainController.Instance;
        /// <summary>
        /// Backing store for CrossRefrenceOperand; this class only stores and returns it.
        /// </summary>
        private string crossRefrenceOperand = "M0000";

        /// <summary>
        /// Denotes whether the Loader file is generated from Backup project option
        /// true - file is generated from Backup project
        /// false - default
        /// </summary>
        private bool isBackupProjectOpened = false;

        /// <summary>
        /// Denotes whether the Loader file is generated from F-Serial downloader option
        /// true - file is generated from Downloader option
        /// false - default
        /// </summary>
        private bool isDownloaderFileOpened = false;

        /// <summary>
        /// True from an LDR_CHOICE_ERASE_SINGLE_LINE press until the release. MouseMove draws the
        /// red erase excursion only while this is set and the left button is held.
        /// </summary>
        private bool eraseLines = false;

        /// <summary>
        /// Since the mouse-click is being serviced twice
        /// due to reasons unkown, this point is used to avoid
        /// duplicate service.
        /// </summary>
        private Point tempPoint = new Point(0, 0);

        // Used to draw image capture rectangle
        private int upperLeftCornerX = 0;
        /// <summary>
        /// Upper-left corner of the capture frame in panel pixels. MouseMove sets it to the smaller
        /// coordinates of the press and the pointer.
        /// </summary>
        private int upperLeftCornerY = 0;
        /// <summary>
        /// Lower-right corner of the capture, taken from the release point and clamped to the panel
        /// in SaveImage before the screen copy.
        /// </summary>
        private int lowerRightCornerX = 0;
        private int lowerRightCornerY = 0;
        /// <summary>
        /// Width and height of the capture frame, kept non-negative by MouseMove whichever way the
        /// user drags.
        /// </summary>
        private int imageWidth = 0;
        private int imageLength = 0;
        /// <summary>
        /// True from a press with the capture cursor until CaptureAndSaveImage runs. While it is
        /// set, the Paint handler draws the hatched frame and MouseMove resizes it.
        /// </summary>
        private bool drawCaptureRectangle = false;
        /// <summary>
        /// Press point of a capture drag. MouseMove measures the frame from it, and SaveImage uses
        /// it, offset by one pixel, as the first corner of the copied area.
        /// </summary>
        private Point imageCaptureStartPoint = new Point(0, 0);
        private ToolStripMenuItem menuItem2;
        private ContextMenuStrip contextMenuTabPage;
        private ToolStripMenuItem menuItemCheckTest;
        private ToolTip toolTip;
        private ToolStripMenuItem closeToolStripMenuItem;
        private HScrollBar HorizontalScrollBar;
        private VScrollBar VerticalScrollBar;
        private Panel mainPanel;
        private UserDefinedMacroInstanceBar userDefinedMacroInstanceBar;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// Builds the designer controls and applies the global background colour. It then
        /// double-buffers the drawing panel, so the full redraw in its Paint handler is composed
        /// off-screen before it is shown.
        /// </summary>
        public LadderEditorPage()
        {
            InitializeComponent();
            this.BackColor = GlobalObjects.BackgroundColor;
            SetDoubleBuffered(mainPanel, true);
        }

        /// <summary>
        /// Sets the protected DoubleBuffered property through reflection, because Control exposes
        /// it only to subclasses and mainPanel is a plain Panel. InvokeMember reaches the
        /// non-public instance setter only with the NonPublic, Instance and SetProperty flags
        /// together.
        /// </summary>
        public void SetDoubleBuffered(System.Windows.Forms.Control control, bool flag)
        {
            control.GetType().InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, control, new Object[] { flag });
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu and the tool tip, and then
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LadderEditorPage));
            this.menuItem2 = new ToolStripMenuItem();
            this.menuItemCheckTest = new ToolStripMenuItem();
            this.contextMenuTabPage = new ContextMenuStrip(this.components);
            this.closeToolStripMenuItem = new ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.HorizontalScrollBar = new System.Windows.Forms.HScrollBar();
            this.VerticalScrollBar = new System.Windows.Forms.VScrollBar();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.userDefinedMacroInstanceBar = new WINDLDR.UserDefinedMacroInstanceBar();
            this.contextMenuTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuItem2
            // 
            this.menuItem2.Name = "menuItem2";
            this.menuItem2.Size = new System.Drawing.Size(32, 19);
            // 
            // menuItemCheckTest
            // 
            this.menuItemCheckTest.Name = "menuItemCheckTest";
            this.menuItemCheckTest.Size = new System.Drawing.Size(32, 19);
            // 
            // contextMenuTabPage
            // 
            this.contextMenuTabPage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeToolStripMenuItem});
            this.contextMenuTabPage.Name = "contextMenuTabPage";
            this.contextMenuTabPage.Size = new System.Drawing.Size(103, 26);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.closeToolStripMenuItem.Text = "&Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // HorizontalScrollBar
            // 
            this.HorizontalScrollBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.HorizontalScrollBar.Location = new System.Drawing.Point(0, 724);
            this.HorizontalScrollBar.Name = "HorizontalScrollBar";
            this.HorizontalScrollBar.Size = new System.Drawing.Size(1022, 16);
            this.HorizontalScrollBar.TabIndex = 1;
            this.HorizontalScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.HorizontalScrollBar_Scroll);
            this.HorizontalScrollBar.MouseEnter += new System.EventHandler(this.VerticalScrollBar_MouseEnter);
            this.HorizontalScrollBar.MouseLeave += new System.EventHandler(this.VerticalScrollBar_MouseLeave);
            this.HorizontalScrollBar.MouseHover += new System.EventHandler(this.VerticalScrollBar_MouseHover);
            // 
            // VerticalScrollBar
            // 
            this.VerticalScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.VerticalScrollBar.Location = new System.Drawing.Point(1006, 35);
            this.VerticalScrollBar.Name = "VerticalScrollBar";
            this.VerticalScrollBar.Size = new System.Drawing.Size(16, 689);
            this.VerticalScrollBar.TabIndex = 2;
            this.VerticalScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VerticalScrollBar_Scroll);
            this.VerticalScrollBar.MouseEnter += new System.EventHandler(this.VerticalScrollBar_MouseEnter);
            this.VerticalScrollBar.MouseLeave += new System.EventHandler(this.VerticalScrollBar_MouseLeave);
            this.VerticalScrollBar.MouseHover += new System.EventHandler(this.VerticalScrollBar_MouseHover);
            // 
            // mainPanel
            // 
            this.mainPanel.AllowDrop = true;
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 35);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1006, 689);
            this.mainPanel.TabIndex = 3;
            this.mainPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.EditorTabPage_DragDrop);
            this.mainPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.EditorTabPage_DragEnter);
            this.mainPanel.DragOver += new System.Windows.Forms.DragEventHandler(this.EditorTabPage_DragOver);
            this.mainPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.EditorTabPage_Paint);
            this.mainPanel.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.EditorTabPage_QueryContinueDrag);
            this.mainPanel.DoubleClick += new System.EventHandler(this.EditorTabPage_DoubleClick);
            this.mainPanel.Enter += new System.EventHandler(this.EditorTabPage_Enter);
            this.mainPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EditorTabPage_MouseDown);
            this.mainPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EditorTabPage_MouseMove);
            this.mainPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EditorTabPage_MouseUp);
            // 
            // userDefinedMacroInstanceBar
            // 
            this.userDefinedMacroInstanceBar.BackColor = System.Drawing.SystemColors.Control;
            this.userDefinedMacroInstanceBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.userDefinedMacroInstanceBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.userDefinedMacroInstanceBar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userDefinedMacroInstanceBar.Location = new System.Drawing.Point(0, 0);
            this.userDefinedMacroInstanceBar.Margin = new System.Windows.Forms.Padding(0);
            this.userDefinedMacroInstanceBar.Name = "userDefinedMacroInstanceBar";
            this.userDefinedMacroInstanceBar.Size = new System.Drawing.Size(1022, 35);
            this.userDefinedMacroInstanceBar.TabIndex = 4;
            this.userDefinedMacroInstanceBar.UMACROInstanceInfoList = null;
            this.userDefinedMacroInstanceBar.Visible = false;
            this.userDefinedMacroInstanceBar.MouseEnter += new System.EventHandler(this.userDefinedMacroInstanceBar_MouseEnter);
            this.userDefinedMacroInstanceBar.MouseLeave += new System.EventHandler(this.userDefinedMacroInstanceBar_MouseLeave);
            this.userDefinedMacroInstanceBar.MouseHover += new System.EventHandler(this.userDefinedMacroInstanceBar_MouseHover);
            // 
            // LadderEditorPage
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1022, 740);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.VerticalScrollBar);
            this.Controls.Add(this.HorizontalScrollBar);
            this.Controls.Add(this.userDefinedMacroInstanceBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "LadderEditorPage";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Activated += new System.EventHandler(this.EditorTabPage_Activated);
            this.Deactivate += new System.EventHandler(this.EditorTabPage_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditorTabPage_FormClosing);
            this.MdiChildActivate += new System.EventHandler(this.EditorTabPage_MdiChildActivate);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditorTabPage_KeyPress);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.EditorTabPage_MouseWheel);
            this.Resize += new System.EventHandler(this.EditorTabPage_Resize);
            this.contextMenuTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region {event handlers}
        /// <summary>
        /// Runs the base painting first. On the first paint only, FileName is assigned to itself so
        /// that its setter runs once after the window exists; m_resetText makes this a one-time
        /// step.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (m_resetText)
            {
                m_resetText = false;
                FileName = FileName;
            }
        }

        #region implementation of right-click context menu
        /// <summary>
        /// Toggles the check mark of menuItemCheckTest on each click.
        /// </summary>
        private void menuItemCheckTest_Click(object sender, System.EventArgs e)
        {
            menuItemCheckTest.Checked = !menuItemCheckTest.Checked;
        }
        #endregion

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
        }

        /// <summary>
        /// Runs when the drawing panel gains focus. For a page with a file path, the caption
        /// becomes the MAIN_PROGRAM_0 text when DiagramID is -1 and the file name otherwise.
        /// </summary>
        private void EditorTabPage_Enter(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(m_sFilePath))
            {
                if (DiagramID == -1)
                {
                    this.Text = XMLResourceManager.Default.GetMLString("MAIN_PROGRAM_0");
                }
                else
                {
                    this.Text = System.IO.Path.GetFileName(m_sFilePath);
                }
            }
            // The save button follows this program's modified flag, so switching pages shows the
            // right state. Win32 focus is then forced onto the form handle so that keyboard input
            // goes to this form.
            MainController.mainForm.EnableSaveButton(mainController.GetModifiedFlag(DiagramID));
            User32.SetFocus(this.Handle);
            MainController.mainForm.ToolBarService.SetRungInfo();
        }

        /// <summary>
        /// Draws only when the active document is a LadderEditorPage with the same DiagramID, so
        /// other pages in the same parent do no drawing. The Graphics uses pixel units scaled by
        /// the zoom factor. The screen manager therefore draws in ladder pixels, and
        /// UpdateScrollBars runs before the redraw so the bar ranges match the current size.
        /// </summary>
        private void EditorTabPage_Paint(object sender, PaintEventArgs e)
        {
            //Check whether the TabPage is active TabPage or not.
            if ((MainController.mainForm.GetActiveDocument() is LadderEditorPage) &&
                 (((LadderEditorPage)MainController.mainForm.GetActiveDocument()).DiagramID == this.DiagramID))
            {
                // DrawAll is a global flag raised for this full redraw and lowered again after the
                // bookmark check.
                GlobalObjects.DrawAll = true;
                e.Graphics.PageUnit = GraphicsUnit.Pixel;
                e.Graphics.PageScale = WindLDROptionsData.LadderPreferences.ZoomFactor;
                UpdateScrollBars();
                DrawLadderDiagram(e.Graphics);

                // A missing program ends the paint after the diagram has been drawn.
                IProgram ip = MainController.mainForm.ScreenManager.GetProgram(DiagramID);

                if (ip == null)
                {
                    return;
                }

                // When the program reports changed bookmarks, the project window's bookmark list
                // is refreshed.
                if (ip.BookmarksUpdated == true)
                {
                    MainController.mainForm.ProjectWindow.UpdateAllBookmarks();
                }

                GlobalObjects.DrawAll = false;

                // The capture frame is drawn after the diagram so that it stays on top. Its corner
                // and size come from MouseMove.
                if (drawCaptureRectangle == true)
                {
                    System.Drawing.Drawing2D.HatchBrush boundaryBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.WideDownwardDiagonal, Color.Black, Color.White);
                    e.Graphics.DrawRectangle(new Pen(boundaryBrush), upperLeftCornerX, upperLeftCornerY, imageWidth, imageLength);
                }

                // ScreenRectangleChanged is reported after every paint outside Edit mode, except
                // while the main window is minimized.
                if ((MainController.mainForm.EditorMode != Enums.EnumEditorMode.Edit) && (MainController.mainForm.WindowState != System.Windows.Forms.FormWindowState.Minimized))
                {
                    mainController.ScreenRectangleChanged(true);
                }
            }
        }

        /// <summary>
        /// Redraws the part of this program inside the visible ladder rectangle. The Graphics
        /// passed in must already carry the zoom scale, as set by the Paint handler or
        /// GetGraphicsObject.
        /// </summary>
        public void DrawLadderDiagram(Graphics graphics)
        {
            Rectangle rectClient = GetClientAreaRect();
            MainController.mainForm.ScreenManager.RedrawScreen(DiagramID, graphics, rectClient);
        }

        /// <summary>
        /// Asks the screen manager for the full ladder size of this program.
        /// </summary>
        public Size CalculateLadderDiagramSize()
        {
            return MainController.mainForm.ScreenManager.CalculateLadderDiagramSize(DiagramID);
        }

        /// <summary>
        /// Maps the visible panel to ladder coordinates. The origin is the two scroll bar values,
        /// and the size is the panel size divided by the zoom factor, rounded up. Example: a 1006
        /// by 689 panel at zoom 0.5, with the bars at 200 and 1500, gives the rectangle (200, 1500,
        /// 2012, 1378). Scroll bar values are therefore ladder pixels, not screen pixels.
        /// </summary>
        public Rectangle GetClientAreaRect()
        {
            int left = this.HorizontalScrollBar.Value;
            int top = this.VerticalScrollBar.Value;
            int width = (int)Math.Ceiling((double)(this.mainPanel.ClientRectangle.Right / WindLDROptionsData.LadderPreferences.ZoomFactor));
            int height = (int)Math.Ceiling((double)(this.mainPanel.ClientRectangle.Bottom / WindLDROptionsData.LadderPreferences.ZoomFactor));
            Rectangle ret = new Rectangle(left, top, width, height);
            return ret;
        }

        /// <summary>
        /// Sizes both scroll bars from the program's document size and the visible ladder
        /// rectangle. Maximum is the larger of the document extent and the view; horizontally, half
        /// a rung element is added to the document extent. LargeChange is the view size, so a
        /// diagram that fits in the view gives a range the user cannot scroll. The Paint handler,
        /// the Resize handler and the scroll helpers call this before they use Maximum.
        /// </summary>
        public void UpdateScrollBars()
        {
            IProgram ip = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
            if (ip == null)
            {
                return;
            }
            Size scale = ((IProgramEditor)ip).GetDocumentSize();
            Size ClientSize = GetClientAreaRect().Size;
            // One rung element width plus the ladder line width: the horizontal step used here and
            // in the scroll helpers.
            float rungElementWidth = WindLDROptionsData.LadderPreferences.GetRungElementWidth() + WindLDROptionsData.LadderPreferences.LadderLineWidth;
            int w = (scale.Width - ClientSize.Width + (int)rungElementWidth / 2);
            if (w > 0)
            {
                HorizontalScrollBar.Maximum = w + ClientSize.Width;
            }
            else
            {
                HorizontalScrollBar.Maximum = ClientSize.Width;
            }
            // WinForms lets the user scroll only up to Maximum - LargeChange + 1, so the visible
            // width is added to the range, in one step: Mono's bar pulls Value back to that limit
            // at each change of its range, so a range of w alone put the view back at 0 at every
            // paint. Example: document 2000, view 800 and element width 100 give w = 1250 and
            // Maximum = 2050. The largest user-reachable Value is then 1251.
            HorizontalScrollBar.LargeChange = ClientSize.Width;
            HorizontalScrollBar.SmallChange = (int)WindLDROptionsData.LadderPreferences.GetRungElementWidth();

            int height;
            /* If the height is within the clientsize then there should be no scrollbar. */
            height = scale.Height - ClientSize.Height;
            // Example: a document 3000 high in a view 700 high gives height 2300, Maximum 3000 and
            // LargeChange 700. The user can then scroll to 2301, which shows the last 700 pixels,
            // while code that sets Value directly can still reach 3000.
            if (height > 0)
            {
                VerticalScrollBar.Maximum = height + ClientSize.Height;
            }
            else
            {
                VerticalScrollBar.Maximum = ClientSize.Height;
            }
            VerticalScrollBar.LargeChange = ClientSize.Height;

            // An arrow click on either bar moves one rung element.
            VerticalScrollBar.SmallChange = (int)WindLDROptionsData.LadderPreferences.GetRungElementHeight();

            // In the editing modes the context menu is rebuilt here as well, so each paint and
            // resize refreshes it.
            if (MainController.mainForm.EditorMode == Enums.EnumEditorMode.Edit ||
                MainController.mainForm.EditorMode == Enums.EnumEditorMode.OnlineEdit)
            {
                MainController.mainForm.ToolBarService.ModifyContextMenu();
            }
        }

        /// <summary>
        /// Runs when this page becomes the active form and pushes its state into the shared main
        /// form. It loads the symbol table and refreshes rung info, the undo, redo and online-edit
        /// buttons, the program-id references, the context menu and the enabled controls. It then
        /// sets the split and join state outside the compiled-file modes, or rebuilds the
        /// read-monitor list inside them.
        /// </summary>
        private void EditorTabPage_Activated(object sender, EventArgs e)
        {
            MainController.mainForm.TagManager.GetSymbolTable(DiagramID);
            // The all-programs flag is reset only when no search is in progress.
            if (!MainController.mainForm.SearchInProgress)
            {
                MainController.mainForm.isAllProgramsSelectedDataUpdated = false;
            }
            MainController.mainForm.ToolBarService.SetRungInfo();
            MainController.mainForm.EnableDisableUndoRedoToolstripButtons();
            MainController.mainForm.EnableOnlineEditButton();

            // The controller's program-id references follow this page's DiagramID.
            mainController.UpdateProgramIDReferences(DiagramID);

            MainController.mainForm.MainContextMenuBar.SetContextMenuEx(this, MainController.mainForm.ToolBarService.ContextMenu);

            MainController.mainForm.EnableDisableControls();

            if ((MainController.mainForm.EditorMode != Enums.EnumEditorMode.COMPILED_FILE_CHECK) &&
                (MainController.mainForm.EditorMode != Enums.EnumEditorMode.COMPILED_FILE_EDITOR))
            {
                IProgram ip = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
                if (ip != null)
                {
                    bool isEnabledSplit = ip.IsValidSplitPosition();
                    bool isEnabledJoin = ip.IsValidJoinPosition();
                    MainController.mainForm.SetSplitJoinRungState(isEnabledSplit, isEnabledJoin);
                    MainController.mainForm.UpdateDisableRungState();
                }
            }

            // Refresh the simulation panel and also update the read monitor variables.
            if (MainController.mainForm.EditorMode == Enums.EnumEditorMode.COMPILED_FILE_CHECK ||
                MainController.mainForm.EditorMode == Enums.EnumEditorMode.COMPILED_FILE_EDITOR)
            {
                if (MainController.monitorSimulationManager != null)
                {
                    MainController.monitorSimulationManager.BuildReadMonitorList();
                }
            }

            // Help buttons follow this page's PLC type.
            MainController.mainForm.SetHelpButtonsForSelectedPLC(this.sPLCType);

            // Scrolls so the program cursor is visible on activation.
            BringCursorToFocus();

            // For a user-defined macro program, the macro sheet is pointed at this id. In the
            // compiled-file and online-edit modes, the instance-number combo box is refreshed as
            // well.
            if (UserDefineMacro.IsUserDefineMacroNo(DiagramID))
            {
                MainController.mainForm.UserDefinedMacroSheet.SetUserDefinedMacroListNo(DiagramID);

                if (MainController.mainForm.EditorMode == Enums.EnumEditorMode.COMPILED_FILE_EDITOR ||
                    MainController.mainForm.EditorMode == Enums.EnumEditorMode.COMPILED_FILE_CHECK ||
                    MainController.mainForm.EditorMode == Enums.EnumEditorMode.OnlineEdit)
                {
                    MainController.Instance.UpdateComboBoxOfInstanceNoList(this);
                }
            }
        }

        private void EditorTabPage_Deactivate(object sender, EventArgs e)
        {
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Shows the form and returns a panel Graphics already set to the zoom scale.
        /// </summary>
        public Graphics ShowLadderDiagram()
        {
            this.Show();
            return GetGraphicsObject();
        }

        /// <summary>
        /// Creates a new Graphics on the drawing panel with pixel units and the zoom scale, the
        /// same setup as the Paint handler. Each call returns a new object that the caller owns.
        /// </summary>
        public Graphics GetGraphicsObject()
        {
            System.Drawing.Graphics g = this.mainPanel.CreateGraphics();
            g.PageScale = WindLDROptionsData.LadderPreferences.ZoomFactor;
            g.PageUnit = GraphicsUnit.Pixel;

            return g;
        }

        /// <summary>
        /// Copies the program cursor into m_ptStartPoint by converting its logical cell in the
        /// current rung to a ladder pixel point, so keyboard entry places instructions at the
        /// cursor. It also refreshes the split and join state outside the compiled-file modes, the
        /// cross-reference dialog and rung info. Precondition: GetProgram must return a program for
        /// DiagramID.
        /// </summary>
        public void UpdateCurrentStartPosition()
        {
            IProgram ip = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
            Point p = ip.GetCurrentStartPostion();
            m_ptStartPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(ip, ip.CurrentRungIndex, p);

            // Set "Split/Join Rung" button state
            if ((MainController.mainForm.EditorMode != Enums.EnumEditorMode.COMPILED_FILE_CHECK) &&
                (MainController.mainForm.EditorMode != Enums.EnumEditorMode.COMPILED_FILE_EDITOR))
            {
                bool isEnabledSplit = ip.IsValidSplitPosition();
                bool isEnabledJoin = ip.IsValidJoinPosition();
                MainController.mainForm.SetSplitJoinRungState(isEnabledSplit, isEnabledJoin);
                MainController.mainForm.UpdateDisableRungState();
            }
            
            mainController.SynchronizeCrossReferenceDialog();
            MainController.mainForm.ToolBarService.SetRungInfo();
        }

        /// <summary>
        /// Public entry to the protected ProcessCmdKey, so other classes can route a key through
        /// this page's handling.
        /// </summary>
        public bool DummyProcessCmdKey(ref Message msg, Keys keyData)
        {
            return this.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        /// <summary>
        /// Scrolls down so the cell at logicalPosition in rungID becomes visible. Nothing changes
        /// when the cell's top and its CoilHeight-tall bottom already lie in the view. The new
        /// value is the bottom, minus the ClientSize height stored in the ladder preferences, plus
        /// CoilHeight and a 6-pixel margin. Example: bottom 1500, client height 600 and coil height
        /// 40 give 1500 - 600 + 40 + 6 = 986.
        /// </summary>
        private void ScrollDownTo(int rungID, Point logicalPosition)
        {
            try
            {
                IRung ri = MainController.mainForm.ScreenManager.GetProgram(DiagramID).GetRung(rungID);
                int top;
                int bottom;
                Rectangle CRect;
                CRect = GetClientAreaRect();
                top = CRect.Top;
                Point screenPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(ri, logicalPosition);
                int y = screenPoint.Y;
                bottom = y + (int)WindLDROptionsData.LadderPreferences.CoilHeight;
                if ((y >= top) && (bottom <= CRect.Top + WindLDROptionsData.LadderPreferences.ClientSize.Height))
                    return;
                int tempVal = Math.Abs(bottom) - WindLDROptionsData.LadderPreferences.ClientSize.Height + (int)WindLDROptionsData.LadderPreferences.CoilHeight + Math.Abs(-6);
                // The bars are resized first so that Maximum reflects the current document. A
                // value outside 0..Maximum, or any exception above, sets the bar to 0.
                UpdateScrollBars();
                //As scrollbars are redorwn at the point where the mouse was cliked
                //there exists scenarios which attempted to scroll dow the scrollbar
                //more than the maximum size.
                if ((tempVal >= 0) && (tempVal <= VerticalScrollBar.Maximum))
                {
                    VerticalScrollBar.Value = tempVal;
                }
                else
                {
                    VerticalScrollBar.Value = 0;
                }
            }
            catch
            {
                VerticalScrollBar.Value = 0;
            }
        }

        /// <summary>
        /// Scrolls up so the cell becomes visible, acting only when its top is above the view or
        /// its bottom, with margin, is below it. The target top is the cell's screen Y less 6; for
        /// row 0 the rung's start pixel is used instead. The bar moves to that top less CoilHeight,
        /// floored at 0 and capped at Maximum. Example: cell Y 806 and coil height 40 give y 800
        /// and Value 760. An exception moves the bar to Maximum.
        /// </summary>
        private void ScrollUpTo(int rungID, Point logicalPosition)
        {
            try
            {
                IRung ir = MainController.mainForm.ScreenManager.GetProgram(DiagramID).GetRung(rungID);
                Rectangle CRect = GetClientAreaRect();
                int top = CRect.Top;

                int y = CoordinatesConverstion.GetScreenPointFromLogicalPoint(ir, logicalPosition).Y - Math.Abs(-6);
                if (logicalPosition.Y == 0)
                {
                    y = (int)ir.GetStartPixel();
                }
                int bottom = y + (int)WindLDROptionsData.LadderPreferences.CoilHeight + Math.Abs(-6);
                if ((y < top) || (bottom > CRect.Bottom))
                {
                    int tempVal = y - (int)WindLDROptionsData.LadderPreferences.CoilHeight;

                    if (tempVal <= VerticalScrollBar.Maximum)
                    {
                        VerticalScrollBar.Value = tempVal >= 0 ? tempVal : 0;
                    }
                    else
                    {
                        VerticalScrollBar.Value = VerticalScrollBar.Maximum;
                    }
                }
            }
            catch
            {
                VerticalScrollBar.Value = VerticalScrollBar.Maximum;
            }

        }

        /// <summary>
        /// Moves the horizontal bar so that column logicalPosition.X is inside the view with half a
        /// rung element of margin. The column edges are the reference area's X plus X, or X + 1,
        /// times the element width. Example: reference X 60, width 100, view 0..800 and column 8
        /// give left 860 and right 960. Since 960 is past 750, Value becomes 960 + 50 - 800 = 210.
        /// </summary>
        private void ScrollHorizontal(Point logicalPosition)
        {
            try
            {
                Rectangle CRect = GetClientAreaRect();
                int rungElementWidth = (int)(WindLDROptionsData.LadderPreferences.GetRungElementWidth() + WindLDROptionsData.LadderPreferences.LadderLineWidth);
                int left = WindLDROptionsData.LadderPreferences.GetReferenceArea().X +
                            logicalPosition.X * rungElementWidth;
                int right = WindLDROptionsData.LadderPreferences.GetReferenceArea().X +
                            (logicalPosition.X + 1) * rungElementWidth;
                int tempVal = 0;

                // Column 0 scrolls to the left end. When neither edge test below fires, tempVal
                // stays 0, which also scrolls to the left end.
                if (logicalPosition.X == 0)
                {
                    tempVal = 0;
                }
                else if (left <= CRect.Left + rungElementWidth / 2)
                {
                    tempVal = left - rungElementWidth / 2;
                }
                else if (right > CRect.Right - rungElementWidth / 2)
                {
                    // When the needed value is beyond the current Maximum, the bars are resized
                    // first so that the assignment below fits. A value still out of range sets the
                    // bar to 0.
                    if (HorizontalScrollBar.Maximum < right + rungElementWidth / 2 - CRect.Width)
                    {
                        UpdateScrollBars();
                    }
                    tempVal = (right + rungElementWidth / 2) - CRect.Width;
                }
                if ((tempVal >= 0) && (tempVal <= HorizontalScrollBar.Maximum))
                {
                    HorizontalScrollBar.Value = tempVal;
                }
                else
                {
                    HorizontalScrollBar.Value = 0;
                }
            }
            catch
            {
                HorizontalScrollBar.Value = 0;
            }
        }

        /// <summary>
        /// Preprocesses keyboard message for the windows form menu and toolbar
        /// buttons.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // isProcessed marks keys handled completely here: they return true and skip
            // base.ProcessCmdKey. Cases that leave it false still run their action and then reach
            // the base form's key processing. These include Ctrl+A, Enter, Space, F3, Ctrl+W, plus
            // and minus, Backspace, the bookmark keys and the single letters.
            bool isProcessed = false;

            switch (keyData)
            {
                // Ctrl+A runs file-menu command 2017 through the controller.
                case Keys.Control | Keys.A:
                    MainController.Instance.ExcuteFileMenuCommand(2017);
                    break;
                // Down moves one ladder line in the editing modes and uses the plain cursor move
                // elsewhere. The page then scrolls to the cursor, m_ptStartPoint is refreshed and
                // the save button is enabled.
                case Keys.Down:
                    if ((MainController.mainForm.EditorMode == Enums.EnumEditorMode.Edit) ||
                        (MainController.mainForm.EditorMode == Enums.EnumEditorMode.OnlineEdit))
                    {
                        MainController.mainForm.ScreenManager.MoveCursorDownOneLadderLine(DiagramID, Keys.Down);
                    }
                    else
                    {
                        MainController.mainForm.ScreenManager.MoveCursorDown(DiagramID, Keys.Down);
                    }
                    BringCursorToFocus();
                    MainController.mainForm.EnableSaveButton(true);
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    Invalidate();
                    UpdateCurrentStartPosition();
                    isProcessed = true;
                    break;
                // Up, Left and Right follow one pattern. The screen manager moves the cursor, with
                // the bool telling it whether an editing mode is active. BringCursorToFocus, rung
                // info and UpdateCurrentStartPosition then keep the view and the insertion point
                // on the cursor.
                case Keys.Up:
                    if ((MainController.mainForm.EditorMode == Enums.EnumEditorMode.Edit) ||
                        (MainController.mainForm.EditorMode == Enums.EnumEditorMode.OnlineEdit))
                    {
                        MainController.mainForm.ScreenManager.MoveCursorUpOneLadderLine(DiagramID, Keys.Up, true);
                    }
                    else
                    {
                        MainController.mainForm.ScreenManager.MoveCursorUpOneLadderLine(DiagramID, Keys.Up, false);
                    }
                    BringCursorToFocus();
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                    isProcessed = true;
                    break;
                case Keys.Left:
                    if ((MainController.mainForm.EditorMode == Enums.EnumEditorMode.Edit) ||
                        (MainController.mainForm.EditorMode == Enums.EnumEditorMode.OnlineEdit))
                    {
                        MainController.mainForm.ScreenManager.MoveCursorLeft(DiagramID, Keys.Left, true);
                    }
                    else
                    {
                        MainController.mainForm.ScreenManager.MoveCursorLeft(DiagramID, Keys.Left, false);
                    }
                    BringCursorToFocus();
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                    isProcessed = true;
                    break;
                case Keys.Right:
                    if ((MainController.mainForm.EditorMode == Enums.EnumEditorMode.Edit) ||
                        (MainController.mainForm.EditorMode == Enums.EnumEditorMode.OnlineEdit))
                    {
                        MainController.mainForm.ScreenManager.MoveCursorRight(DiagramID, Keys.Right, true);
                    }
                    else
                    {
                        MainController.mainForm.ScreenManager.MoveCursorRight(DiagramID, Keys.Right, false);
                    }
                    BringCursorToFocus();
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                    isProcessed = true;
                    break;
                case Keys.Enter:
                case Keys.Enter | Keys.Shift:
                case Keys.Enter | Keys.Control:
                    // In Edit mode every Enter variant moves to the next rung. In online edit,
                    // Ctrl+Enter runs the monitor double-click action instead, read from the live
                    // modifier state rather than from keyData. In the remaining modes every Enter
                    // variant runs that action.
                    switch (MainController.mainForm.EditorMode)
                    {
                        case Enums.EnumEditorMode.Edit:
                            MainController.mainForm.ScreenManager.MoveCursorToNextRung(DiagramID);
                            Invalidate();
                            MainController.mainForm.ToolBarService.SetRungInfo();
                            UpdateCurrentStartPosition();
                            break;
                        case Enums.EnumEditorMode.OnlineEdit:
                            if (Control.ModifierKeys == Keys.Control)
                            {
                                mainController.HandleDoubleClickEventForMonitorSimulation();
                            }
                            else
                            {
                                MainController.mainForm.ScreenManager.MoveCursorToNextRung(DiagramID);
                                Invalidate();
                                MainController.mainForm.ToolBarService.SetRungInfo();
                                UpdateCurrentStartPosition();
                            }
                            break;
                        default:
                            mainController.HandleDoubleClickEventForMonitorSimulation();
                            break;
                    }
                    BringCursorToFocus();
                    break;
                // Space | Back is 0x20 | 0x08 = 0x28, the value of Keys.Down, so this label is
                // Shift+Down. It behaves like Down but passes the combined key to the screen
                // manager.
                case Keys.Space | Keys.Back | Keys.Shift:
                    if ((MainController.mainForm.EditorMode == Enums.EnumEditorMode.Edit) ||
                        (MainController.mainForm.EditorMode == Enums.EnumEditorMode.OnlineEdit))
                    {
                        MainController.mainForm.ScreenManager.MoveCursorDownOneLadderLine(DiagramID, Keys.Space | Keys.Back | Keys.Shift);
                    }
                    else
                    {
                        MainController.mainForm.ScreenManager.MoveCursorDown(DiagramID, Keys.Down);
                    }
                    MainController.mainForm.EnableSaveButton(true);
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                    BringCursorToFocus();
                    isProcessed = true;
                    break;
                // Shifted arrow keys pass the whole key combination to the screen manager;
                // Shift+Up outside the editing modes passes Left | Shift.
                case Keys.Up | Keys.Shift:
                    if ((MainController.mainForm.EditorMode == Enums.EnumEditorMode.Edit) ||
                        (MainController.mainForm.EditorMode == Enums.EnumEditorMode.OnlineEdit))
                    {
                        MainController.mainForm.ScreenManager.MoveCursorUpOneLadderLine(
                                DiagramID, Keys.Up | Keys.Shift, true);
                    }
                    else
                    {
                        MainController.mainForm.ScreenManager.MoveCursorUpOneLadderLine(
                                DiagramID, Keys.Left | Keys.Shift, false);
                    }
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                    BringCursorToFocus();
                    isProcessed = true;
                    break;
                case Keys.Left | Keys.Shift:
                    if ((MainController.mainForm.EditorMode == Enums.EnumEditorMode.Edit) ||
                        (MainController.mainForm.EditorMode == Enums.EnumEditorMode.OnlineEdit))
                    {
                        MainController.mainForm.ScreenManager.MoveCursorLeft(DiagramID, Keys.Left | Keys.Shift, true);
                    }
                    else
                    {
                        MainController.mainForm.ScreenManager.MoveCursorLeft(DiagramID, Keys.Left | Keys.Shift, false);
                    }
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                    BringCursorToFocus();
                    isProcessed = true;
                    break;
                case Keys.Right | Keys.Shift:
                    if ((MainController.mainForm.EditorMode == Enums.EnumEditorMode.Edit) ||
                        (MainController.mainForm.EditorMode == Enums.EnumEditorMode.OnlineEdit))
                    {
                        MainController.mainForm.ScreenManager.MoveCursorRight(DiagramID, Keys.Right | Keys.Shift, true);
                    }
                    else
                    {
                        MainController.mainForm.ScreenManager.MoveCursorRight(DiagramID, Keys.Right | Keys.Shift, false);
                    }
                    BringCursorToFocus();
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                    isProcessed = true;
                    break;
                // Space | Back | Control is Ctrl+Down, which is 0x28 plus Control. After the move,
                // the logical cell at the view's lower-right corner is found. If the cursor row is
                // at or past that cell's row, the view scrolls down one rung element height,
                // clamped to Maximum. Outside the editing modes the cursor is not moved, and only
                // this scroll test runs.
                case Keys.Space | Keys.Back | Keys.Control:
                    if ((MainController.mainForm.EditorMode == Enums.EnumEditorMode.Edit) ||
                        (MainController.mainForm.EditorMode == Enums.EnumEditorMode.OnlineEdit))
                    {
                        MainController.mainForm.ScreenManager.MoveCursorDownOneLadderLine(DiagramID, Keys.Space | Keys.Back | Keys.Control);
                    }
                    IProgram ip = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
                    Point logical = ip.GetCurrentStartPostion();
                    Rectangle visibleRect = GetClientAreaRect();
                    Point pp = CoordinatesConverstion.GetLogicalPointFromScreenPoint(ip, ip.CurrentRungIndex, VerticalScrollBar.Value, new Point(visibleRect.Right, visibleRect.Bottom), false);
                    int step = (int)WindLDROptionsData.LadderPreferences.GetRungElementHeight();
                    if (logical.Y > pp.Y - 1)
                    {
                        if ((VerticalScrollBar.Value + step) >= VerticalScrollBar.Maximum)
                        {
                            VerticalScrollBar.Value = VerticalScrollBar.Maximum;
                        }
                        else
                        {
                            VerticalScrollBar.Value += step;
                        }
                    }
                    BringCursorToFocus();
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                    isProcessed = true;
                    break;
                // Ctrl+Up mirrors Ctrl+Down. The logical cell at the view's top-left is found, and
                // if the cursor row is above it, the view scrolls up one element height, clamped
                // to Minimum.
                case Keys.Up | Keys.Control:
                    if ((MainController.mainForm.EditorMode == Enums.EnumEditorMode.Edit) ||
                        (MainController.mainForm.EditorMode == Enums.EnumEditorMode.OnlineEdit))
                    {
                        MainController.mainForm.ScreenManager.MoveCursorUpOneLadderLine(DiagramID, Keys.Up | Keys.Control, true);
                    }
                    else
                    {
                        MainController.mainForm.ScreenManager.MoveCursorUpOneLadderLine(DiagramID, Keys.Up | Keys.Control, false);
                    }
                    IProgram iq = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
                    Point anotherLogical = iq.GetCurrentStartPostion();
                    Point aPoint = CoordinatesConverstion.GetLogicalPointFromScreenPoint(iq, iq.CurrentRungIndex, VerticalScrollBar.Value, new Point(0, 0), false);
                    int aStep = (int)WindLDROptionsData.LadderPreferences.GetRungElementHeight();
                    if (anotherLogical.Y < aPoint.Y)
                    {
                        if ((VerticalScrollBar.Value - aStep) < VerticalScrollBar.Minimum)
                        {
                            VerticalScrollBar.Value = VerticalScrollBar.Minimum;
                        }
                        else
                        {
                            VerticalScrollBar.Value -= aStep;
                        }
                    }
                    BringCursorToFocus();
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                    isProcessed = true;
                    break;
                // Ctrl+Left and Ctrl+Right pass the Control flag to the screen manager's move and
                // then bring the cursor into view.
                case Keys.Left | Keys.Control:
                    if ((MainController.mainForm.EditorMode == Enums.EnumEditorMode.Edit) ||
                        (MainController.mainForm.EditorMode == Enums.EnumEditorMode.OnlineEdit))
                    {
                        MainController.mainForm.ScreenManager.MoveCursorLeft(DiagramID, Keys.Left | Keys.Control, true);
                    }
                    else
                    {
                        MainController.mainForm.ScreenManager.MoveCursorLeft(DiagramID, Keys.Left | Keys.Control, false);
                    }
                    BringCursorToFocus();
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                    isProcessed = true;
                    break;
                case Keys.Right | Keys.Control:
                    if ((MainController.mainForm.EditorMode == Enums.EnumEditorMode.Edit) ||
                        (MainController.mainForm.EditorMode == Enums.EnumEditorMode.OnlineEdit))
                    {
                        MainController.mainForm.ScreenManager.MoveCursorRight(DiagramID, Keys.Right | Keys.Control, true);
                    }
                    else
                    {
                        MainController.mainForm.ScreenManager.MoveCursorRight(DiagramID, Keys.Right | Keys.Control, false);
                    }
                    BringCursorToFocus();
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                    isProcessed = true;
                    break;
                // Space goes to HandleKeyPress as a space, which opens the operand dialog or runs
                // command 2024.
                case Keys.Space:
                    HandleKeyPress(' ');
                    break;
                // Ctrl+Shift+M flips mnemonic display in the shared ladder preferences. Rung
                // parameters and rung start pixels are recalculated before the redraw, so
                // positions match the new display.
                case Keys.Control | Keys.Shift | Keys.M:
                    IProgram ii = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
                    WindLDROptionsData.LadderPreferences.CanDisplayMnemonics = !WindLDROptionsData.LadderPreferences.CanDisplayMnemonics;
                    MainController.mainForm.UpdateLadderPreferencesOnMainForm();
                    mainController.UpdateLadderRungParameters();
                    ii.RecalculateRungStartPixels();
                    this.Invalidate();
                    isProcessed = true;
                    break;
                // Ctrl+Shift+T flips allocation-number display and tag-name display together. When
                // exactly one of the two was on, this swaps which one is shown.
                case Keys.Control | Keys.Shift | Keys.T:
                    WindLDROptionsData.LadderPreferences.CanShowAllocationNumber = !WindLDROptionsData.LadderPreferences.CanShowAllocationNumber;
                    WindLDROptionsData.LadderPreferences.CanShowTagName = !WindLDROptionsData.LadderPreferences.CanShowTagName;
                    MainController.mainForm.UpdateLadderPreferencesOnMainForm();
                    this.Invalidate();
                    isProcessed = true;
                    break;
                // Ctrl+Shift+Left grows the selection one column to the left, stopping at column
                // 0, by calling ChangeSelectionArea with cursor id 0 and criteria 1 at the new
                // cell.
                case Keys.Control | Keys.Shift | Keys.Left:
                    IProgram iz = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
                    Point pp1 = iz.GetCurrentStartPostion();
                    if (pp1.X > 0)
                    {
                        pp1.X -= 1;
                    }
                    Point ass = CoordinatesConverstion.GetScreenPointFromLogicalPoint(iz, iz.CurrentRungIndex, pp1);
                    MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, ass, 0, 1);
                    Invalidate();
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                    isProcessed = true;
                    break;
                // Ctrl+Shift+Right grows the selection one column to the right, up to the rung's
                // column count. Up and the Down combination below move one row, limited to row 0
                // and the rung's last line. All three use cursor id 1000 and criteria 1.
                case Keys.Control | Keys.Shift | Keys.Right:
                    IProgram iw = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
                    Point pp2 = iw.GetCurrentStartPostion();
                    if (pp2.X < iw.GetRung(iw.CurrentRungIndex).GetLadderColumns())
                    {
                        pp2.X += 1;
                    }
                    Point ae = CoordinatesConverstion.GetScreenPointFromLogicalPoint(iw, iw.CurrentRungIndex, pp2);
                    MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, ae, 1000, 1);
                    Invalidate();
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                    isProcessed = true;
                    break;
                case Keys.Control | Keys.Shift | Keys.Up:
                    IProgram iv = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
                    Point pp3 = iv.GetCurrentStartPostion();
                    if (pp3.Y > 0)
                    {
                        pp3.Y -= 1;
                    }
                    Point af = CoordinatesConverstion.GetScreenPointFromLogicalPoint(iv, iv.CurrentRungIndex, pp3);
                    MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, af, 1000, 1);
                    Invalidate();
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                    isProcessed = true;
                    break;
                // Control | Shift | Space | Back is Ctrl+Shift+Down, because Space | Back equals
                // Keys.Down.
                case Keys.Control | Keys.Shift | Keys.Space | Keys.Back:
                    IProgram iu = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
                    Point pp4 = iu.GetCurrentStartPostion();
                    if (pp4.Y < iu.GetRung(iu.CurrentRungIndex).GetLadderLines() - 1)
                    {
                        pp4.Y += 1;
                    }
                    Point ag = CoordinatesConverstion.GetScreenPointFromLogicalPoint(iu, iu.CurrentRungIndex, pp4);
                    MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, ag, 1000, 1);
                    Invalidate();
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                    isProcessed = true;
                    break;
                // Home selects column 0 of the cursor row with criteria 0, which replaces the
                // selection rather than extending it.
                case Keys.Home:
                    IProgram it = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
                    Point pp5 = it.GetCurrentStartPostion();
                    pp5.X = 0;

                    Point ah = CoordinatesConverstion.GetScreenPointFromLogicalPoint(it, it.CurrentRungIndex, pp5);
                    MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, ah, 1000, 0);
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    BringCursorToFocus();
                    UpdateCurrentStartPosition();
                    isProcessed = true;
                    break;
                // End selects the column equal to the rung's column count in the cursor row.
                case Keys.End:
                    IProgram ri = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
                    Point pp6 = ri.GetCurrentStartPostion();
                    pp6.X = ri.GetRung(ri.CurrentRungIndex).GetLadderColumns();

                    Point ai = CoordinatesConverstion.GetScreenPointFromLogicalPoint(ri, ri.CurrentRungIndex, pp6);
                    MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, ai, 1000, 0);
                    BringCursorToFocus();
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                    isProcessed = true;
                    break;
                // Ctrl+Home sets the bar to Minimum, then selects cell (0, 0) of rung 0.
                case Keys.Control | Keys.Home:
                    IProgram iy = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
                    Point pp7 = new Point(0, 0);
                    VerticalScrollBar.Value = VerticalScrollBar.Minimum;
                    Point pp8 = CoordinatesConverstion.GetScreenPointFromLogicalPoint(iy, 0, pp7);
                    MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, pp8, 1000, 0);
                    BringCursorToFocus();
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                    isProcessed = true;
                    break;
                // Ctrl+End sets the bar to Maximum and selects column 0 of the last line of the
                // last rung.
                case Keys.Control | Keys.End:
                    IProgram ie = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
                    IRung se = ie.GetRung(ie.GetRungCount() - 1);

                    VerticalScrollBar.Value = VerticalScrollBar.Maximum;
                    Point p8e = new Point(0, se.GetLadderLines() - 1);
                    Point pe = CoordinatesConverstion.GetScreenPointFromLogicalPoint(ie, ie.GetRungCount() - 1, p8e);
                    MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, pe, 1000, 0);
                    BringCursorToFocus();
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                    isProcessed = true;
                    break;
                // Page Up (Keys.Prior) scrolls up one view height, floored at 0, and moves the
                // selection point up the same distance in ladder pixels, also floored at 0.
                // Example: Value 900, view height 600 and cursor Y 1000 give Value 300 and a
                // selection at Y 400. With Value 400 the bar goes to 0.
                case Keys.Prior:
                    Rectangle vRect = GetClientAreaRect();
                    int vScrollBarMoveHeight1 = vRect.Height;

                    if (this.VerticalScrollBar.Value > vScrollBarMoveHeight1)
                    {
                        this.VerticalScrollBar.Value -= vScrollBarMoveHeight1;
                    }
                    else
                    {
                        this.VerticalScrollBar.Value = 0;
                    }

                    IProgram iiPrior = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
                    Point p8PriorOld = iiPrior.GetCurrentStartPostion();

                    Point p8Prior = CoordinatesConverstion.GetScreenPointFromLogicalPoint(iiPrior, iiPrior.CurrentRungIndex, p8PriorOld);

                    if (p8Prior.Y > vScrollBarMoveHeight1)
                    {
                        p8Prior.Y -= vScrollBarMoveHeight1;
                    }
                    else
                    {
                        p8Prior.Y = 0;
                    }

                    MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, p8Prior, 1000, 0);

                    MainController.mainForm.EnableSaveButton(true);
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                    BringCursorToFocus();

                    isProcessed = true;
                    break;

                // Page Down (Keys.Next) adds one view height when the result stays below Maximum;
                // otherwise the bar goes to Maximum. The selection point moves down by the view
                // height with no clamp.
                case Keys.Next:
                    Rectangle vRect1 = GetClientAreaRect();
                    int vScrollBarMoveHeight2 = vRect1.Height;
                    if (vScrollBarMoveHeight2 < this.VerticalScrollBar.Maximum
                        &&
                        (vScrollBarMoveHeight2 + this.VerticalScrollBar.Value < this.VerticalScrollBar.Maximum))
                    {
                        this.VerticalScrollBar.Value += vScrollBarMoveHeight2;
                    }
                    else
                    {
                        this.VerticalScrollBar.Value = this.VerticalScrollBar.Maximum;
                    }

                    IProgram iiNext = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
                    Point p8NextOld = iiNext.GetCurrentStartPostion();

                    Point p8Next = CoordinatesConverstion.GetScreenPointFromLogicalPoint(iiNext, iiNext.CurrentRungIndex, p8NextOld);
                    p8Next.Y += vScrollBarMoveHeight2;
                    MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, p8Next, 1000, 0);

                    MainController.mainForm.EnableSaveButton(true);
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                    BringCursorToFocus();

                    isProcessed = true;
                    break;
                // Ctrl+Page Up selects cell (0, 0) of the rung before the current one. It scrolls
                // up one view height, floored at 0, only when that cell's top is at or above the
                // view's top edge.
                case Keys.Prior | Keys.Control:
                    Rectangle vRect2 = GetClientAreaRect();
                    int vScrollBarMoveHeight3 = vRect2.Height;
                    IProgram iiUpArrow = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
                    Point p8OldUp = new Point(0, 0);

                    Point p8NewUp = CoordinatesConverstion.GetScreenPointFromLogicalPoint(iiUpArrow, iiUpArrow.CurrentRungIndex - 1, p8OldUp);

                    MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, p8NewUp, 1000, 0);

                    MainController.mainForm.EnableSaveButton(true);
                    MainController.mainForm.ToolBarService.SetRungInfo();

                    if (this.VerticalScrollBar.Value >= p8NewUp.Y)
                    {
                        if (this.VerticalScrollBar.Value - vScrollBarMoveHeight3 < 0)
                        {
                            this.VerticalScrollBar.Value = 0;
                        }
                        else
                        {
                            this.VerticalScrollBar.Value = this.VerticalScrollBar.Value - vScrollBarMoveHeight3;
                        }
                    }
                    BringCursorToFocus();
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                    isProcessed = true;
                    break;

                // Ctrl+Page Down selects cell (0, 0) of the next rung, or of the last rung when
                // the cursor is already there.
                case Keys.Next | Keys.Control:
                    Rectangle vRect3 = GetClientAreaRect();
                    int vScrollBarMoveHeight4 = vRect3.Height;
                    IProgram iiDownArrow = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
                    Point p8OldDown = new Point(0, 0);
                    int next = iiDownArrow.CurrentRungIndex;

                    if (iiDownArrow.CurrentRungIndex + 1 < iiDownArrow.GetRungCount())
                        next = next + 1;

                    if (next >= iiDownArrow.GetRungCount())
                        next = iiDownArrow.GetRungCount() - 1;

                    Point p8NewDown = CoordinatesConverstion.GetScreenPointFromLogicalPoint(iiDownArrow, next, p8OldDown);

                    MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, p8NewDown, 1000, 0);

                    MainController.mainForm.EnableSaveButton(true);
                    MainController.mainForm.ToolBarService.SetRungInfo();

                    // The view scrolls down one view height, capped at Maximum, only when the
                    // selected cell lies at or below the view's bottom edge.
                    if (this.VerticalScrollBar.Value + vScrollBarMoveHeight4 <= p8NewDown.Y)
                    {
                        if ((this.VerticalScrollBar.Value + vScrollBarMoveHeight4) >= this.VerticalScrollBar.Maximum)
                        {
                            this.VerticalScrollBar.Value = this.VerticalScrollBar.Maximum;
                        }
                        else
                        {
                            this.VerticalScrollBar.Value = this.VerticalScrollBar.Value + vScrollBarMoveHeight4;
                        }
                    }
                    BringCursorToFocus();
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                    isProcessed = true;
                    break;
                // F1 asks the controller for help on the selected element.
                case Keys.F1:
                    mainController.GetHelpOnSelectedRungElement();
                    isProcessed = true;
                    break;
                // F3 searches upward from the current rung. The branch tests the INSTRUCTION bit
                // of the flags just built: when it is clear, the operand under the cursor is
                // searched through SearchString; otherwise the last instruction search is repeated
                // with whole-word matching. Shift+F3 below is the downward counterpart.
                case Keys.F3:
                    {
                        Search searchSetting = Search.FROM_CURRENT_RUNG | Search.UPWARDS | Search.CASE_INSENSITIVE;
                        if (((int)searchSetting & (int)Search.INSTRUCTION) != (int)Search.INSTRUCTION)
                        {
                            SearchString(searchSetting);
                        }
                        else
                        {
                            searchSetting = Search.FROM_CURRENT_RUNG | Search.MATCH_WHOLE_WORD_ONLY;
                            SearchInstruction(searchSetting);
                        }
                    }
                    break;
                case Keys.F3 | Keys.Shift:
                    {
                        Search searchSetting = Search.FROM_CURRENT_RUNG | Search.CASE_INSENSITIVE | Search.DOWNWARDS;
                        if (((int)searchSetting & (int)Search.INSTRUCTION) != (int)Search.INSTRUCTION)
                        {
                            SearchString(searchSetting);
                        }
                        else
                        {
                            searchSetting = Search.MATCH_WHOLE_WORD_ONLY;
                            SearchInstruction(searchSetting);
                        }
                    }
                    break;
                // Ctrl+F3 lists every match of the operand under the cursor in the message window.
                case Keys.F3 | Keys.Control:
                    SearchAll();
                    break;
                case Keys.Control | Keys.Shift | Keys.I:
                    if ((MainController.mainForm.EditorMode == Enums.EnumEditorMode.Edit) ||
                        (MainController.mainForm.EditorMode == Enums.EnumEditorMode.OnlineEdit))
                    {
                        mainController.ExcuteFileMenuCommand(2028);
                        isProcessed = true;
                    }
                    break;
                // Ctrl+W runs command 10001; isProcessed stays false, so the base form also
                // receives the key.
                case Keys.Control | Keys.W:
                    mainController.ExcuteFileMenuCommand(10001);
                    break;
                case Keys.Tab:
                // Tab | Back is 0x09 | 0x08 = 0x09, so this label is Shift+Tab. Tab and Shift+Tab
                // are swallowed in every mode except Edit mode. There they reach
                // base.ProcessCmdKey for normal focus handling.
                case Keys.Shift | Keys.Tab | Keys.Back:
                    if (MainController.mainForm.EditorMode != Enums.EnumEditorMode.Edit)
                    {
                        isProcessed = true;
                    }
                    break;
                // Space | Shift | Tab | Back | F17 | Oemplus reduces to 0xBB | Shift, because
                // 0x20, 0x09, 0x08 and 0x80 are all bits of Oemplus (0xBB). This label is
                // therefore Shift plus the Oemplus key. Numpad plus, plus and shifted plus run
                // command 2034, and the two minus keys run 2035.
                case Keys.Add:
                case Keys.Oemplus:
                case Keys.Space | Keys.Shift | Keys.Tab | Keys.Back | Keys.F17 | Keys.Oemplus:
                    mainController.ExcuteFileMenuCommand(2034);
                    break;

                case Keys.Subtract:
                case Keys.OemMinus:
                    mainController.ExcuteFileMenuCommand(2035);
                    break;
                // Backspace in the editing modes deletes the cell to the left of the cursor. When
                // the cursor is past column 0 and the selection is not a rung list, the cursor
                // moves left and the selection there is deleted. The view and insertion point are
                // resynced either way.
                case Keys.Back:
                    if ((MainController.mainForm.EditorMode == Enums.EnumEditorMode.Edit) ||
                        (MainController.mainForm.EditorMode == Enums.EnumEditorMode.OnlineEdit))
                    {
                        IProgram ibb = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
                        if ((ibb.GetCurrentStartPostion().X > 0) && (ibb.IsSelectionRungList == false))
                        {
                            MainController.mainForm.ScreenManager.MoveCursorLeft(DiagramID, Keys.Left, true);
                            MainController.mainForm.ScreenManager.DeleteSelection(m_iLadderDiagramID);
                        }
                        BringCursorToFocus();
                        UpdateCurrentStartPosition();
                    }
                    break;
                // Slash and numpad divide run command 2018.
                case Keys.Oem2:
                case Keys.Divide:
                    mainController.ExcuteFileMenuCommand(2018);
                    break;
                // Shift with a digit key jumps to bookmark 0 to 9 of the active document, whose id
                // is read from the main form rather than from this page.
                case Keys.D0 | Keys.Shift:
                    mainController.JumpToBookmark(0, ((LDRDocument)MainController.mainForm.GetActiveDocument()).DiagramID);
                    break;
                case Keys.D1 | Keys.Shift:
                    mainController.JumpToBookmark(1, ((LDRDocument)MainController.mainForm.GetActiveDocument()).DiagramID);
                    break;
                case Keys.D2 | Keys.Shift:
                    mainController.JumpToBookmark(2, ((LDRDocument)MainController.mainForm.GetActiveDocument()).DiagramID);
                    break;
                case Keys.D3 | Keys.Shift:
                    mainController.JumpToBookmark(3, ((LDRDocument)MainController.mainForm.GetActiveDocument()).DiagramID);
                    break;
                case Keys.D4 | Keys.Shift:
                    mainController.JumpToBookmark(4, ((LDRDocument)MainController.mainForm.GetActiveDocument()).DiagramID);
                    break;
                case Keys.D5 | Keys.Shift:
                    mainController.JumpToBookmark(5, ((LDRDocument)MainController.mainForm.GetActiveDocument()).DiagramID);
                    break;
                case Keys.D6 | Keys.Shift:
                    mainController.JumpToBookmark(6, ((LDRDocument)MainController.mainForm.GetActiveDocument()).DiagramID);
                    break;
                case Keys.D7 | Keys.Shift:
                    mainController.JumpToBookmark(7, ((LDRDocument)MainController.mainForm.GetActiveDocument()).DiagramID);
                    break;
                case Keys.D8 | Keys.Shift:
                    mainController.JumpToBookmark(8, ((LDRDocument)MainController.mainForm.GetActiveDocument()).DiagramID);
                    break;
                case Keys.D9 | Keys.Shift:
                    mainController.JumpToBookmark(9, ((LDRDocument)MainController.mainForm.GetActiveDocument()).DiagramID);
                    break;
                // S sets and R resets the selected operand in the compiled-file modes, and act
                // only when exactly one operand is selected. O, F and L below send ForceON,
                // ForceOFF and NoForce under the same rule, in the compiled-file editor only.
                case Keys.S:
                    if ((MainController.mainForm.EditorMode == Enums.EnumEditorMode.COMPILED_FILE_EDITOR) ||
                        (MainController.mainForm.EditorMode == Enums.EnumEditorMode.COMPILED_FILE_CHECK))
                    {
                        List<OperandStruct> ops = MainController.mainForm.ScreenManager.GetSelectedOperands(DiagramID);

                        if (ops != null)
                        {
                            if (ops.Count.Equals(1))
                            {
                                mainController.SetResetSelectedRungElement(true);
                            }
                        }
                    }
                    break;
                case Keys.R:
                    if ((MainController.mainForm.EditorMode == Enums.EnumEditorMode.COMPILED_FILE_EDITOR) ||
                        (MainController.mainForm.EditorMode == Enums.EnumEditorMode.COMPILED_FILE_CHECK))
                    {
                        List<OperandStruct> ops = MainController.mainForm.ScreenManager.GetSelectedOperands(DiagramID);

                        if (ops != null)
                        {
                            if (ops.Count.Equals(1))
                            {
                                mainController.SetResetSelectedRungElement(false);
                            }
                        }
                    }
                    break;
                case Keys.O:
                    if (MainController.mainForm.EditorMode == Enums.EnumEditorMode.COMPILED_FILE_EDITOR)
                    {
                        List<OperandStruct> ops = MainController.mainForm.ScreenManager.GetSelectedOperands(DiagramID);

                        if (ops != null)
                        {
                            if (ops.Count.Equals(1))
                            {
                                mainController.ExecuteForceCommand(ForceStatus.ForceON);
                            }
                        }
                    }
                    break;
                case Keys.F:
                    if (MainController.mainForm.EditorMode == Enums.EnumEditorMode.COMPILED_FILE_EDITOR)
                    {
                        List<OperandStruct> ops = MainController.mainForm.ScreenManager.GetSelectedOperands(DiagramID);

                        if (ops != null)
                        {
                            if (ops.Count.Equals(1))
                            {
                                mainController.ExecuteForceCommand(ForceStatus.ForceOFF);
                            }
                        }
                    }
                    break;
                case Keys.L:
                    if (MainController.mainForm.EditorMode == Enums.EnumEditorMode.COMPILED_FILE_EDITOR)
                    {
                        List<OperandStruct> ops = MainController.mainForm.ScreenManager.GetSelectedOperands(DiagramID);

                        if (ops != null)
                        {
                            if (ops.Count.Equals(1))
                            {
                                mainController.ExecuteForceCommand(ForceStatus.NoForce);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            // The project tree is refreshed after every key that reaches the switch, whether
            // handled or not.
            MainController.mainForm.ProjectWindow.UpdateAllProgramNodes();
            if (isProcessed)
            {
                return isProcessed;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Collects every occurrence of the tag under the cursor into the search message list and
        /// shows it in the info window. The tag name is taken only when the cursor rung has a
        /// single-cell selection (UpperLeft equals LowerRight) on an operand. With no element or no
        /// operand there, the method returns. With a range or rung-list selection, sTagName stays
        /// String.Empty when the search runs.
        /// </summary>
        private void SearchAll()
        {
            string sTagName = String.Empty;
            //Search from the rung where the cursor is so that we can find the breakpoints.
            Search searchSetting = Search.FROM_CURRENT_RUNG | Search.UPWARDS | Search.CASE_INSENSITIVE;

            if (MainController.mainForm.GetActiveDocument() != null)
            {
                int diagramID = ((LadderEditorPage)MainController.mainForm.GetActiveDocument()).DiagramID;
                IProgram ladderProgram = MainController.mainForm.ScreenManager.GetProgram(diagramID);
                ISymbolTable symbolTable = MainController.mainForm.TagManager.GetSymbolTable(diagramID);
                
                XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
                int iCount = 0;
                int RungIndex = 0;
                bool boolFound = true;
                Point foundLocationInRung = new Point(0, 0);
                //first time we search, we take the tag that is allocation number of instruction where the cursor is.
                string selectedRungMsgFormat = xmlResourceManager.GetMLString("IDS_LISTDISP_RUNG_FORMAT");
                string rungMsgFormat = xmlResourceManager.GetMLString("IDS_LISTDISP_LADDER_FORMAT");
                string foundResult = xmlResourceManager.GetMLString("IDS_SEARCH");
                IMessageList messageList;

                if (!ladderProgram.IsSelectionRungList)
                {
                    IRung rungWithCursor = ladderProgram.GetRung(ladderProgram.CurrentRungIndex);
                    if (rungWithCursor.UpperLeft.Equals(rungWithCursor.LowerRight))
                    {
                        IRungElement selRungElement = MainController.mainForm.ScreenManager.GetSelectedRungElement(diagramID);
                        OperandStruct selOpStruct = null;
                        if (selRungElement != null)
                        {
                            selOpStruct = selRungElement.GetSelectedOperand(ladderProgram.GetCurrentStartPostion());
                            if (selOpStruct != null)
                            {
                                sTagName = symbolTable.GetTagName(selOpStruct.AllocationNumber);
                            }
                            else
                            {
                                /* Nothing is selected. CurrentStartPosition is not on an operand. So nothing selected */
                                return;
                            }
                        }
                        else
                        {
                            return; //nothing selected.
                        }
                    }
                }
                
                // The controller's current list is switched to search output and emptied before
                // new results are added.
                messageList = MessageHandler.GetCurrentMessageList();
                MessageHandler.SetListType(ListType.LIST_SEARCH);
                messageList.Clear();

                while (boolFound)
                {
                    boolFound = ladderProgram.FindString(sTagName, searchSetting, symbolTable, ref RungIndex, ref foundLocationInRung);
                    if (boolFound)
                    {
                        IRung ri = ladderProgram.GetRung(RungIndex);
                        IRungElement iRE = ri.GetNonVerticalLineCovering(foundLocationInRung);
                        if (!iRE.Equals(null))
                        {
                            string strMsg = foundResult + " " + String.Format(rungMsgFormat, Convert.ToString(RungIndex + 1),
                                (ri.StartLineNumber + foundLocationInRung.Y), iRE.DisplaySearchResult(symbolTable));
                            IError err = new Error(this.Text, DiagramID, RungIndex,
                                                    strMsg, foundLocationInRung, foundLocationInRung);
                            messageList.AddMessage(err,true);
                            foundLocationInRung = new Point(foundLocationInRung.X + 1, foundLocationInRung.Y);
                        }
                        iCount++;
                    }
                }

                MainController.mainForm.InfoWindow.ShowErrorMessages();
            }
        }

        /// <summary>
        /// Runs one find step for the tag of the operand under the cursor. It searches the program
        /// chosen in the find dialog, starting from the main form's FoundRungIndex. Nothing happens
        /// unless the cursor rung has a single-cell selection on an operand with a non-empty
        /// allocation number. A miss shows an error box naming the tag.
        /// </summary>
        private void SearchString(Search searchSetting)
        {
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
            string tagName = String.Empty;
            if (MainController.mainForm.GetActiveDocument() != null)
            {
                int diagramID = ((LadderEditorPage)MainController.mainForm.GetActiveDocument()).DiagramID;
                IProgram ladderProgram = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
                if (!ladderProgram.IsSelectionRungList)
                {
                    IRung rungWithCursor = ladderProgram.GetRung(ladderProgram.CurrentRungIndex);
                    if (rungWithCursor.UpperLeft.Equals(rungWithCursor.LowerRight))
                    {
                        IRungElement selRungElement = MainController.mainForm.ScreenManager.GetSelectedRungElement(diagramID);
                        OperandStruct selOpStruct = null;
                        if (selRungElement != null)
                        {
                            selOpStruct = selRungElement.GetSelectedOperand(ladderProgram.GetCurrentStartPostion());
                            if (selOpStruct != null && !selOpStruct.AllocationNumber.Equals(string.Empty))
                            {
                                tagName = MainController.mainForm.TagManager.GetSymbolTable(DiagramID).GetTagName(selOpStruct.AllocationNumber);
                                int found = MainController.mainForm.FoundRungIndex;
                                if (!mainController.SearchString(MainController.mainForm.SelectedProgramOnFindStringDlg, searchSetting, tagName, ref found))
                                {
                                    string msg = xmlResourceManager.GetMLString("IDS_FIND_STRING_NOT_FOUND", "Search string '{0}' not found.");
                                    msg = String.Format(msg, tagName);
                                    string cap = xmlResourceManager.GetMLString("IDS_FIND", "Find");
                                    System.Windows.Forms.MessageBox.Show(this, msg, cap, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Repeats an instruction search with the name, tag, whole-word flag and program last
        /// stored on the main form. A miss shows a not-found box naming the instruction.
        /// </summary>
        private void SearchInstruction(Search searchSetting)
        {
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
            string instructionname = MainController.mainForm.SerachInstructionName;
            string tagName = MainController.mainForm.SearchInstructionTagName;
            bool matchwholeWord = MainController.mainForm.MatchWholeInstructionName;
            string selectedProgram = MainController.mainForm.SelectedProgram;

            if (!mainController.SearchInstruction(selectedProgram, searchSetting, instructionname, tagName, matchwholeWord))
            {
                string msg = xmlResourceManager.GetMLString("IDS_FIND_STRING_NOT_FOUND", "Search string '{0}' not found.");
                msg = String.Format(msg, instructionname);
                string cap = xmlResourceManager.GetMLString("IDS_FIND", "Find");
                System.Windows.Forms.MessageBox.Show(this, msg, cap, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return;
        }

        /// <summary>
        /// Shows the instruction dialog for the given cursorID.
        /// The dialog box is shown for both Mouse down event on Rung element image 
        /// (SingleClick on the instruction image in the rung) and keyboard event 
        /// (press any key).
        /// </summary>
        /// <param name="cursorId">The cursor id for the instruction.</param>
        /// <param name="mousebutton">The mouse button clicked by the user.</param>
        private void ShowDialog(int cursorId, MouseButtons mousebutton)
        {
            // Places an instruction at m_ptStartPoint, in the editing modes only.
            // GetBlankPropertiesForInstruction fills blank operands and the tag type, and reports
            // whether the instruction takes parameters. The controller's ExcuteCommand runs when
            // it takes none, or when mouseButton is None (numeric 0, keyboard entry).
            // ExcuteCommand may change cursorId, the operands and tagType through its ref
            // arguments.
            List<OperandStruct> listOperands = new List<OperandStruct>();

            if ((MainController.mainForm.EditorMode != Enums.EnumEditorMode.Edit) &&
                (MainController.mainForm.EditorMode != Enums.EnumEditorMode.OnlineEdit))
            {
                return;
            }
            EnumDataTypes tagType = EnumDataTypes.ENUM_ON_TIMER;
            // Original cursor id, kept because ExcuteCommand can change cursorId by ref. The 1298
            // check below uses this copy.
            int intCursorIdBak = cursorId;
            IProgram ip = (IProgram)MainController.mainForm.ScreenManager.GetProgram(DiagramID);

            bool showDialog = true;
            tagType = EnumDataTypes.NoDataType;
            bool rung = GlobalFunctions.GetBlankPropertiesForInstruction(cursorId, ref listOperands, ref tagType);

            // since there are no parameters and the coil is placed using MOUSE_UP event,
            // we need to place the coil here.
            if ((!rung) || (rung && ((int)mousebutton == 0)))
            {
                // After the controller has handled the command, the property-window follow-up at
                // the end is skipped.
                showDialog = false;
                mainController.ExcuteCommand(ref cursorId, ref listOperands, ref tagType, ip);
            }

            // Any operands, from the blank defaults or from ExcuteCommand, cause the element to be
            // added at m_ptStartPoint and the instruction to be recorded as recently used for the
            // current PLC. An empty or null list adds nothing, but the menus and cross-reference
            // are still refreshed.
            if (listOperands != null && listOperands.Count > 0)
            {
                int coilType = GlobalFunctions.GetCoilTypeFromCursorID(cursorId);
                MainController.mainForm.ScreenManager.AddRungElement(DiagramID, m_ptStartPoint, coilType, listOperands, tagType, false);
                MainController.mainForm.EnableSaveButton(true);
                InstructionListInstruction ins = ConfigurationManager.Instance.GetInstruction(GlobalFunctions.CurrentPLC, coilType);
                if (ins != null)
                {
                    MainController.mainForm.InstructionToolboxWindow.UpdateRecentlyUsedInstructions(ins);
                }
            }

            ToolBarService.Instance.ModifyContextMenu();
            mainController.UpdateCrossReferenceDialog();
            MainController.mainForm.ProjectWindow.UpdateAllProgramNodes();
            if (intCursorIdBak == 1298)
            {
                MainController.mainForm.ProjectWindow.UpdateEmailEditorNode();
            }

            // When the controller was not called, an element that is not output-equivalent moves
            // the cursor one cell left. The view and insertion point are then synced, and the
            // property window is brought to the front.
            if (showDialog)
            {
                int coilType = GlobalFunctions.GetCoilTypeFromCursorID(cursorId);
                ISymbolTable symbolTable = MainController.mainForm.TagManager.GetSymbolTable(DiagramID);
                IRungElement newRe = Rung.NewRungElementFromCoilType(coilType, m_ptStartPoint,symbolTable);
                if ((newRe != null) && (!newRe.IsOutputEquivalent()))
                {
                    MainController.mainForm.ScreenManager.MoveCursorLeft(DiagramID, Keys.Left, true);
                }
                BringCursorToFocus();
                MainController.mainForm.ToolBarService.SetRungInfo();
                UpdateCurrentStartPosition();
                MainController.mainForm.GetPropertyWindowToFront();
            }
        }

        /// <summary>
        /// Reports whether the main form's property sheet window is active.
        /// </summary>
        private bool IsPropertySheetIsOpened()
        {
            return MainController.mainForm.IsPropertySheeWindowIsActive;
        }
        /// <summary>
        /// Shows the instruction dialog for the given cursorID.
        /// The dialog box is shown for both Mouse down event on Rung element image 
        /// (SingleClick on the instruction image in the rung) and keyboard event 
        /// (press any key).
        /// </summary>
        /// <param name="cursorID">The cursor id for the instruction.</param>
        /// <param name="mousebutton">The mouse button clicked by the user.</param>
        /// <param name="communicationData">The default data of the instruction.</param>
        private void ShowDialog(int cursorID, MouseButtons mousebutton, string[] communicationData)
        {
            // Same flow as the first overload, but communicationData is carried through
            // ExcuteCommand and AddRungElement. The editor target is the main program from
            // GetMainProgram, and no property-window follow-up or cursor move happens afterwards.
            List<OperandStruct> listOperands = new List<OperandStruct>();

            if ((MainController.mainForm.EditorMode != Enums.EnumEditorMode.Edit) &&
                (MainController.mainForm.EditorMode != Enums.EnumEditorMode.OnlineEdit))
            {
                return;
            }
            EnumDataTypes tagType = EnumDataTypes.ENUM_ON_TIMER;

            ILadder program = MainController.mainForm.ScreenManager.GetMainProgram();

            bool rung = GlobalFunctions.GetBlankPropertiesForInstruction(cursorID, ref listOperands, ref tagType);

            // since there are no parameters and the coil is placed using MOUSE_UP event,
            // we need to place the coil here.
            if ((!rung) || (rung && ((int)mousebutton == 0)))
            {
                mainController.ExcuteCommand(ref cursorID, ref listOperands, ref tagType, ref communicationData, (IProgramEditor)program);
            }

            if (listOperands != null && listOperands.Count > 0)
            {
                int coilType = GlobalFunctions.GetCoilTypeFromCursorID(cursorID);
                MainController.mainForm.ScreenManager.AddRungElement(DiagramID, m_ptStartPoint, coilType, listOperands, communicationData, false);
                MainController.mainForm.EnableSaveButton(true);
                InstructionListInstruction ins = ConfigurationManager.Instance.GetInstruction(GlobalFunctions.CurrentPLC, coilType);
                if (ins != null)
                {
                    MainController.mainForm.InstructionToolboxWindow.UpdateRecentlyUsedInstructions(ins);
                }
            }

            ToolBarService ts = ToolBarService.Instance;
            mainController.UpdateCrossReferenceDialog();
            ts.ModifyContextMenu();
        }

        /// <summary>
        /// Same flow, for instructions configured through an IRungElementConfiguration, which is
        /// passed by ref to ExcuteCommand together with the tab index. When operands exist but no
        /// configuration came back, a default is built for the timer, ramp, communication and PID
        /// coil types. The two timer types also register a constant symbol "1" in this program's
        /// symbol table. Other types are added with a null configuration.
        /// </summary>
        private void ShowDialog(int cursorID, MouseButtons mousebutton, IRungElementConfiguration rungElementConfiguration, int selectedTabIndex)
        {
            List<OperandStruct> listOperands = new List<OperandStruct>();

            if ((MainController.mainForm.EditorMode != Enums.EnumEditorMode.Edit) &&
                (MainController.mainForm.EditorMode != Enums.EnumEditorMode.OnlineEdit))
            {
                return;
            }
            EnumDataTypes tagType = EnumDataTypes.ENUM_ON_TIMER;

            bool rung = GlobalFunctions.GetBlankPropertiesForInstruction(cursorID, ref listOperands, ref tagType);

            // since there are no parameters and the coil is placed using MOUSE_UP event,
            // we need to place the coil here.
            if ((!rung) || (rung && ((int)mousebutton == 0)))
            {
                mainController.ExcuteCommand(ref cursorID, ref listOperands, ref rungElementConfiguration,selectedTabIndex);
            }

            if (listOperands != null && listOperands.Count > 0)
            {
                /* To cretae default configurations without opening the property sheet */
                if (rungElementConfiguration == null)
                {
                    switch (cursorID)
                    {
                        case (int)LadderEditorCoil.LDR_COILS_DAILY_TIMER:
                            {
                                // One default YearParameters entry gives the new configuration a
                                // single parameter row.
                                rungElementConfiguration = new YearlyTimerConfiguration();

                                List<YearParameters> yearParameterList = new List<YearParameters>();
                                yearParameterList.Add(new YearParameters());

                                ((YearlyTimerConfiguration)rungElementConfiguration).SetParameterList(yearParameterList);

                                ISymbolTable symbolTable = MainController.mainForm.TagManager.GetSymbolTable(DiagramID);
                                MainController.mainForm.TagManager.AddNewSymbol(symbolTable.SymbolTableID, "1", string.Empty, "1", true, (byte)2, EnumOperandFieldType.Constant);
                            }
                            break;
                        case (int)LadderEditorCoil.LDR_COILS_WEEKLY_TIMER:
                            {
                                // One default WeeklyParameter entry gives the new configuration a
                                // single parameter row.
                                rungElementConfiguration = new WeeklyTimerConfiguration();
                                ((WeeklyTimerConfiguration)rungElementConfiguration).WeekParameterList.Add(new WeeklyParameter());

                                ISymbolTable symbolTable = MainController.mainForm.TagManager.GetSymbolTable(DiagramID);
                                MainController.mainForm.TagManager.AddNewSymbol(symbolTable.SymbolTableID, "1", string.Empty, "1", true, (byte)2, EnumOperandFieldType.Constant);

                            }
                            break;
                        case (int)LadderEditorCoil.LDR_COILS_RAMP_TABLE_SETTING:
                            {
                                rungElementConfiguration = new ARAMPConfiguration();
                                RampTableSetting rampTableSetting = new RampTableSetting();
                                SortedList<int, RampTableSetting> RampTableSettingList = new SortedList<int, RampTableSetting>();
                                // The ramp table list starts with one default setting under key 1.
                                RampTableSettingList.Add(1, rampTableSetting);
                                ((ARAMPConfiguration)rungElementConfiguration).SetRampTableSettingList(RampTableSettingList);
                            }
                            break;
                        case (int)LadderEditorCoil.LDR_COILS_CX_COMMUNICATION:
                            {
                                rungElementConfiguration = new MSGParameters();
                            }
                            break;
                        case (int)LadderEditorCoil.LDR_COILS_PIDT_TUNE:
                        case (int)LadderEditorCoil.LDR_COILS_PID:
                            {
                                rungElementConfiguration = new PIDTouchSettings();

                            }
                            break;
                        case (int)LadderEditorCoil.LDR_COILS_PIDD_TUNE:
                            {
                                rungElementConfiguration = new PIDDSettings();

                            }
                            break;
                        default:
                            break;
                    }
                }
                int coilType = GlobalFunctions.GetCoilTypeFromCursorID(cursorID);
                MainController.mainForm.ScreenManager.AddRungElement(DiagramID, m_ptStartPoint, coilType, listOperands, rungElementConfiguration, false);
                MainController.mainForm.EnableSaveButton(true);
                InstructionListInstruction ins = ConfigurationManager.Instance.GetInstruction(GlobalFunctions.CurrentPLC, coilType);
                if (ins != null)
                {
                    MainController.mainForm.InstructionToolboxWindow.UpdateRecentlyUsedInstructions(ins);
                }
            }

            ToolBarService ts = ToolBarService.Instance;
            mainController.UpdateCrossReferenceDialog();
            ts.ModifyContextMenu();
        }

        /// <summary>
        /// Handles the wheel by exact modifier state. Ctrl alone sets ZoomPercent 5 above or below
        /// the current zoom percentage, Ctrl+Shift scrolls horizontally by 100 ladder pixels, and
        /// any other state, Ctrl+Alt included, scrolls vertically by 100. A negative Delta, the
        /// wheel turned toward the user, scrolls down or right. Example: zoom 1.0 with Ctrl and a
        /// positive Delta sets ZoomPercent to 105.
        /// </summary>
        private void EditorTabPage_MouseWheel(object sender, MouseEventArgs e)
        {
            int scrollTarget;
            switch (ModifierKeys)
            {
                case Keys.Control:
                    if (e.Delta > 0)
                    {
                        MainController.mainForm.ZoomPercent = Convert.ToInt32(WindLDROptionsData.LadderPreferences.ZoomFactor * 100) + 5;
                    }
                    else
                    {
                        MainController.mainForm.ZoomPercent = Convert.ToInt32(WindLDROptionsData.LadderPreferences.ZoomFactor * 100) - 5;
                    }
                    break;
                case Keys.Control | Keys.Shift:
                    if (e.Delta < 0)
                    {
                        scrollTarget = this.HorizontalScrollBar.Value + 100;
                    }
                    else
                    {
                        scrollTarget = this.HorizontalScrollBar.Value - 100;
                    }

                    // An in-range target is applied directly; an out-of-range target is clamped to
                    // the nearer end of the bar.
                    if ((scrollTarget >= HorizontalScrollBar.Minimum) && (scrollTarget <= HorizontalScrollBar.Maximum))
                    {
                        HorizontalScrollBar.Value = scrollTarget;
                        this.Invalidate();
                    }

                    if (scrollTarget < HorizontalScrollBar.Minimum)
                    {
                        HorizontalScrollBar.Value = HorizontalScrollBar.Minimum;
                    }
                    if (scrollTarget > HorizontalScrollBar.Maximum)
                    {
                        HorizontalScrollBar.Value = HorizontalScrollBar.Maximum;
                    }
                    this.Invalidate();
                    break;
                default:
                    if (e.Delta < 0)
                    {
                        scrollTarget = this.VerticalScrollBar.Value + 100;
                    }
                    else
                    {
                        scrollTarget = this.VerticalScrollBar.Value - 100;
                    }

                    if ((scrollTarget >= VerticalScrollBar.Minimum) && (scrollTarget <= VerticalScrollBar.Maximum))
                    {
                        VerticalScrollBar.Value = scrollTarget;
                    }

                    if (scrollTarget < VerticalScrollBar.Minimum)
                    {
                        VerticalScrollBar.Value = VerticalScrollBar.Minimum;
                    }
                    if (scrollTarget > VerticalScrollBar.Maximum)
                    {
                        VerticalScrollBar.Value = VerticalScrollBar.Maximum;
                    }
                    this.Invalidate();
                    break;
            }
        }

        /// <summary>
        /// Handles a press on the drawing panel. It clears the status text, and in the editing
        /// modes drops earlier find results. It then either starts a program drag, starts a capture
        /// frame, or sets the current rung and runs the pending tool through ProcessCommand. Split
        /// and join state and rung info are refreshed at the end.
        /// </summary>
        private void EditorTabPage_MouseDown(object sender, MouseEventArgs e)
        {
            // startDragDrop marks a press that only begins a drag, so the selection and
            // instruction code below is skipped.
            bool startDragDrop = false;
            this.Focus();

            mainController.SetStatusBarMessage(string.Empty);

            if ((MainController.mainForm.EditorMode == Enums.EnumEditorMode.Edit) ||
                (MainController.mainForm.EditorMode == Enums.EnumEditorMode.OnlineEdit))
            {
                MainController.mainForm.EnableDisableCommonShortcuts(true);
                MainController.ListOfFoundStrings.Clear();
                MainController.ListOfFoundInstrucions.Clear();
            }
            MainController.mainForm.isAllProgramsSelectedDataUpdated = false;

            MainController.mainForm.TagManager.GetSymbolTable(DiagramID);

            Program ip = null;

            // Outside Edit mode, a press with Ctrl held or over the selection frame (SizeAll
            // cursor) starts a program drag. Such a press selects nothing and places no
            // instruction.
            if (MainController.mainForm.EditorMode != Enums.EnumEditorMode.Edit)
            {
                if ((Control.ModifierKeys == Keys.Control) || (this.Cursor == Cursors.SizeAll))
                {
                    //To enable the drag-drop functionality
                    dragDropMode = true;
                    startDragDrop = true;
                }
            }

            if (!startDragDrop)
            {
                // The press is converted from panel pixels to page units through the zoom
                // transform, then into ladder coordinates relative to the visible rectangle.
                m_ptStartPoint = new Point(e.X, e.Y);
                m_ptStartPoint = TransformPointsWithZoom(m_ptStartPoint);
                m_ptStartPoint = CoordinatesConverstion.ScreenPointToLadderPoint(m_ptStartPoint, GetClientAreaRect());
                User32.SetFocus(this.Handle);
                // A right press clears the pending tool in Tag and the tool cursor before
                // ProcessCommand reads them, so a right click does not place an instruction.
                if (e.Button == MouseButtons.Right)
                {
                    Tag = null;
                    Cursor = Cursors.Default;
                    MainController.mainForm.ToolBarService.ModifyContextMenu();
                }

                // With the capture cursor, whose Tag holds the capture command, the press starts a
                // capture frame instead of a ladder command.
                if (this.Cursor.Tag != null && ((int)this.Cursor.Tag) == ((int)MainMenuEnums.UISC_CHOICE_CALLBACK_CAPTURE_BMP))
                {
                    upperLeftCornerX = e.X;
                    upperLeftCornerY = e.Y;
                    drawCaptureRectangle = true;
                    imageCaptureStartPoint = new Point(e.X, e.Y);
                }
                else
                {
                    IProgram program = MainController.mainForm.ScreenManager.GetProgram(DiagramID);

                    // The rung under the press becomes current unless Shift is held, so a
                    // Shift-click keeps the current rung.
                    int foundRungIndex = CoordinatesConverstion.FindRungAtClientPixel(program, m_ptStartPoint);
                    if ((Control.ModifierKeys & Keys.Shift) != Keys.Shift)
                        program.CurrentRungIndex = foundRungIndex;

                    ProcessCommand(e.Button);
                }
            }

            if (ip == null)
            {
                ip = (Program)MainController.mainForm.ScreenManager.GetProgram(DiagramID);
            }

            // Split and join state is refreshed after every press outside the compiled-file modes.
            if ((MainController.mainForm.EditorMode != Enums.EnumEditorMode.COMPILED_FILE_CHECK) &&
                (MainController.mainForm.EditorMode != Enums.EnumEditorMode.COMPILED_FILE_EDITOR))
            {
                bool isEnabledSplit = ip.IsValidSplitPosition();
                bool isEnabledJoin = ip.IsValidJoinPosition();
                MainController.mainForm.SetSplitJoinRungState(isEnabledSplit, isEnabledJoin);
                MainController.mainForm.UpdateDisableRungState();
            }

            MainController.mainForm.ToolBarService.SetRungInfo();
        }

        /// <summary>
        /// In KeyState, bit 8 is the Ctrl key and bit 1 is the left mouse button. The program drag
        /// continues while either one is held. When both are released, only dragDropMode is cleared
        /// and e.Action keeps its default.
        /// </summary>
        private void EditorTabPage_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (dragDropMode)
            {
                if (((e.KeyState & CtrlMask) == CtrlMask) || ((e.KeyState & 1) == 1))
                {
                    e.Action = DragAction.Continue;
                    return;
                }
                else
                {
                    dragDropMode = false;
                    return;
                }
            }
        }
        private Point clickPostion = new Point(0, 0);
        /// <summary>
        /// Ctrl bit in QueryContinueDragEventArgs.KeyState.
        /// </summary>
        private byte CtrlMask = 0x08;


        /// <summary>
        /// Runs the pending tool for the latest press and then tidies up. Afterwards the cursor is
        /// scrolled into view, unless this was a right click inside the selection. The tool and its
        /// cursor are cleared, except for the two erase tools, which stay armed for further drags
        /// until another tool is chosen.
        /// </summary>
        public void ProcessCommand(MouseButtons mouseButton)
        {
            int CmdID = 0;
            if ((((LDRDocument)MainController.mainForm.GetActiveDocument()).Tag != null) && (!string.IsNullOrEmpty(((LDRDocument)MainController.mainForm.GetActiveDocument()).Tag.ToString())))
            {
                // The active document's Tag holds the pending tool as text, and its DATA part
                // is the command number. With no Tag, CmdID stays 0.
                CmdID = Convert.ToInt32(GlobalFunctions.GetTextPart((((LDRDocument)MainController.mainForm.GetActiveDocument()).Tag.ToString()), TextPart.DATA_TEXT));
            }

            ProcessInstruction(CmdID, mouseButton);

            if (mouseButton != MouseButtons.Right || (!MainController.mainForm.ScreenManager.IsInSelectionArea(DiagramID, m_ptStartPoint)))
            {
                BringCursorToFocus();
            }
            if ((CmdID != (int)LadderEditorCommand.LDR_CHOICE_ERASE) && (CmdID != (int)LadderEditorCommand.LDR_CHOICE_ERASE_SINGLE_LINE))
            {
                Tag = null;
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Dispatches a cursor id. Each listed group selects the pressed cell and places its
        /// instruction through the matching path, and the erase tools arm a drag. The pointer tool
        /// and any unlisted id fall through to the selection code at the end. Every placement path
        /// ends with a redraw and UpdateCurrentStartPosition.
        /// </summary>
        private void ProcessInstruction(int cursorId, MouseButtons mouseButton)
        {
            MainController.mainForm.ScreenManager.GetProgram(this.DiagramID);

            switch (cursorId)
            {
                // Pointer tool: nothing to do here, because the selection code after the switch
                // handles the press.
                case (int)LadderEditorCommand.LDR_CHOICE_MOUSE_POINTER:
                    // this will be the default operation. Wnat to update the screen at the end of the 
                    // implementation below.
                    break;
                // Erase arms a drag. CallRefresh is removed and then added, so it stays subscribed
                // once however many presses occur, and MouseMove and MouseUp draw and apply the
                // erase.
                case (int)LadderEditorCommand.LDR_CHOICE_ERASE:
                    {
                        GlobalFunctions.RefreshLadderScreen -= new GlobalFunctions.RefreshScreen(CallRefresh);
                        GlobalFunctions.RefreshLadderScreen += new GlobalFunctions.RefreshScreen(CallRefresh);
                        m_bDrawLines = true;
                        Invalidate();
                        return;
                    }
                case (int)LadderEditorCommand.LDR_CHOICE_ERASE_SINGLE_LINE:
                    {
                        GlobalFunctions.RefreshLadderScreen -= new GlobalFunctions.RefreshScreen(CallRefresh);
                        GlobalFunctions.RefreshLadderScreen += new GlobalFunctions.RefreshScreen(CallRefresh);
                        eraseLines = true;
                        Invalidate();
                        return;
                    }
                // These ids select the pressed cell and then place their instruction through the
                // basic ShowDialog.
                case 1005: case 1006: case 1007: case 1008: case 1009: case 1010:
                case 1178: case 1179: case 1180: case 1181: case 1182: case 1183: case 1185:
                case 1186: case 1187: case 1188: case 1189: case 1190: case 1191:
                case 1195: case 1196: case 1197: case 1198: case 1200:
                case 1201: case 1202: case 1203: case 1204: case 1205: case 1206: case 1207:
                case 1221: case 1222: case 1223: case 1226: case 1227: case 1228: case 1229:
                case 1231: case 1239: case 1240: case 1249: case 1253: case 1268:
                case 1285: case 1286: case 1287: case 1288: case 1289: case 1290:
                case 1291: case 1292: case 1293: case 1294: case 1303: case 1407:
                    {
                        MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, m_ptStartPoint, cursorId, 0);
                        Invalidate();
                        ShowDialog(cursorId, mouseButton);
                        Invalidate();
                        UpdateCurrentStartPosition();
                        return;
                    }
                // These ids are added at once with no operands and no dialog, then recorded as
                // recently used for the current PLC.
                case 1027: case 1028: case 1029: case 1030: case 1031: case 1032: case 1033:
                case 1157: case 1232: case 1276:
                    {
                        MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, m_ptStartPoint, cursorId, 0);
                        Invalidate();
                        MainController.mainForm.ScreenManager.AddRungElement(DiagramID, m_ptStartPoint, (int)GlobalFunctions.GetCoilTypeFromCursorID(cursorId), 0, false);
                        MainController.mainForm.EnableSaveButton(true);
                        ConfigurationManager ConfigMgr = ConfigurationManager.Instance;
                        int coilType = GlobalFunctions.GetCoilTypeFromCursorID(cursorId);
                        InstructionListInstruction ins = ConfigMgr.GetInstruction(GlobalFunctions.CurrentPLC, coilType);
                        if (ins != null)
                        {
                            MainController.mainForm.InstructionToolboxWindow.UpdateRecentlyUsedInstructions(ins);
                        }
                        Invalidate();
                        UpdateCurrentStartPosition();
                        return;
                    }
                // These ids use the basic dialog, except for four coils whose dialog style for the
                // current PLC type is one of the NEW_ operand styles. Those four get default
                // communication data through the communication overload.
                case 1011: case 1012: case 1013: case 1014: case 1015: case 1016: case 1017: case 1018:
                case 1019: case 1020: case 1021: case 1022: case 1023: case 1024: case 1025:
                case 1097: case 1120: case 1123: case 1124: case 1125:
                case 1169: case 1170: case 1171: case 1172: case 1173: case 1174: case 1175: case 1176: case 1177:
                case 1192: case 1193: case 1199:
                case 1208: case 1209: case 1210: case 1211: case 1212: case 1213:
                case 1214: case 1215: case 1216: case 1217: case 1218: case 1219:
                case 1230: case 1233: case 1234: case 1235: case 1236: case 1237: case 1238:
                case 1241: case 1242: case 1243: case 1244: case 1245: case 1246: case 1247: case 1248:
                case 1250: case 1251: case 1252:
                case 1254: case 1255: case 1256: case 1257: case 1258: case 1259:
                case 1260: case 1261: case 1262: case 1263: case 1264: case 1265:
                case 1275: case 1277: case 1278: case 1279: case 1280: case 1281: case 1282: case 1283: case 1284:
                case 1295: case 1296: case 1297: case 1298: case 1301: case 1411:
                    {
                        EnumPULSDialogBoxStyleTypes pulsStyle = PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForPULSInstruction();
                        EnumRAMPDialogBoxStyleTypes rampStyle = PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForRAMPInstruction();
                        EnumPWMDialogBoxStyleTypes pwmStyle = PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForPWMInstruction();
                        EnumZRNDialogBoxStyleTypes zrnStyle = PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForZRNInstruction();

                        if ((cursorId == (int)LadderEditorCoil.LDR_COILS_DIFTIMER
                                && (pulsStyle == EnumPULSDialogBoxStyleTypes.NEW_LIMITED_OPERANDS || pulsStyle == EnumPULSDialogBoxStyleTypes.NEW_UNLIMITED_OPERANDS)) ||
                            (cursorId == (int)LadderEditorCoil.LDR_COILS_ATIMER
                                && (rampStyle == EnumRAMPDialogBoxStyleTypes.NEW_LIMITED_OPERANDS || rampStyle == EnumRAMPDialogBoxStyleTypes.NEW_UNLIMITED_OPERANDS)) ||
                            (cursorId == (int)LadderEditorCoil.LDR_COILS_ANDOUT
                                && (pwmStyle == EnumPWMDialogBoxStyleTypes.NEW_LIMITED_OPERANDS || pwmStyle == EnumPWMDialogBoxStyleTypes.NEW_UNLIMITED_OPERANDS)) ||
                            (cursorId == (int)LadderEditorCoil.LDR_COILS_BSET
                                && (zrnStyle == EnumZRNDialogBoxStyleTypes.NEW_LIMITED_OPERANDS || zrnStyle == EnumZRNDialogBoxStyleTypes.NEW_UNLIMITED_OPERANDS)))
                        {
                            // A single empty entry by default; the branches below replace or fill
                            // it for the limited-operand styles.
                            string[] communicationData = new string[1];
                            // Special handling of ZRN instruction data for the default instruction XW=300
                            if (cursorId == (int)LadderEditorCoil.LDR_COILS_BSET && EnumZRNDialogBoxStyleTypes.NEW_LIMITED_OPERANDS == PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForZRNInstruction())
                            {
                                communicationData = new string[11];
                                communicationData[0] = "0";
                                communicationData[1] = "100";
                                communicationData[2] = "100";
                                communicationData[3] = string.Empty;
                                communicationData[4] = "100";
                                communicationData[5] = "100";
                                communicationData[6] = "100";
                                communicationData[7] = "0";
                                communicationData[8] = "0";
                                communicationData[9] = "0";
                                communicationData[10] = "0";
                            }
                            if ((cursorId == (int)LadderEditorCoil.LDR_COILS_DIFTIMER && EnumPULSDialogBoxStyleTypes.NEW_LIMITED_OPERANDS == PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForPULSInstruction())
                                 ||
                                 (cursorId == (int)LadderEditorCoil.LDR_COILS_ATIMER && EnumRAMPDialogBoxStyleTypes.NEW_LIMITED_OPERANDS == PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForRAMPInstruction()))
                             {
                                 // Special handling of PULS instruction data for the default instruction PULS Y0 M10
                                 // Special handling of RAMP instruction data for the default instruction RAMP Y0 K100
                                 communicationData[0] = "0";
                             }
                            if (cursorId == (int)LadderEditorCoil.LDR_COILS_ANDOUT && EnumPWMDialogBoxStyleTypes.NEW_LIMITED_OPERANDS == PLCTypeDependentFunctionality.Instance.GetDialogBoxStyleForPWMInstruction())
                            {
                                // Special handling of PWM instruction data for the default instruction PWM N100 T500 Y1 Y2
                                communicationData = new string[7];
                                communicationData[0] = "100";
                                communicationData[1] = "500";
                                communicationData[2] = "0";
                                communicationData[3] = "100000000";
                                communicationData[4] = string.Empty;
                                communicationData[5] = string.Empty;
                                communicationData[6] = "0";
                            }

                            MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, m_ptStartPoint, cursorId, 0);
                            Invalidate();
                            ShowDialog(cursorId, mouseButton, communicationData);
                            Invalidate();
                            UpdateCurrentStartPosition();
                        }
                        else
                        {
                            MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, m_ptStartPoint, cursorId, 0);
                            Invalidate();
                            ShowDialog(cursorId, mouseButton);
                            Invalidate();
                            UpdateCurrentStartPosition();
                        }
                        return;
                    }
                // Id 1600 goes through the communication overload with nine fixed default values.
                case 1600:
                    {
                        string[] communicationData = new string[9];
                        communicationData[0] = "200";
                        communicationData[1] = "100";
                        communicationData[2] = "100";
                        communicationData[3] = "Single";
                        communicationData[4] = "Enabled";
                        communicationData[5] = "100000000";
                        communicationData[6] = "Single";
                        communicationData[7] = "Enabled";
                        communicationData[8] = "100000000";
                        MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, m_ptStartPoint, cursorId, 0);
                        Invalidate();
                        ShowDialog(cursorId, mouseButton, communicationData);
                        Invalidate();
                        UpdateCurrentStartPosition();
                        return;
                    }
                // These ids use the communication overload with a one-entry array whose entry is
                // null.
                case 1194: case 1224: case 1225: case 1267:
                case 1269: case 1270: case 1271: case 1272: case 1273: case 1274:
                case 1299: case 1300: case 1404: case 1405: case 1406: case 1408:
                    {
                        string[] communicationData = new string[1];
                        MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, m_ptStartPoint, cursorId, 0);
                        Invalidate();
                        ShowDialog(cursorId, mouseButton, communicationData);
                        Invalidate();
                        UpdateCurrentStartPosition();
                        return;
                    }
                // Id 1302 picks the overload from IsEnableDLOG2nd for the current PLC type: false
                // uses the basic dialog, and true passes an empty array.
                case 1302:
                    {
                        MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, m_ptStartPoint, cursorId, 0);
                        Invalidate();
                        if (GlobalFunctions.IsEnableDLOG2nd(GlobalFunctions.PLCType) == false)
                        {
                            ShowDialog(cursorId, mouseButton);
                        }
                        else
                        {
                            string[] var = new string[0];
                            ShowDialog(cursorId, mouseButton, var);
                        }
                        Invalidate();
                        UpdateCurrentStartPosition();
                        return;
                    }
                // These ids use the configuration overload with a null configuration and tab 0, so
                // the defaults built in that overload apply.
                case 1304: case 1305: case 1306: case 1307:
                case 1403: case 1409: case 1410:
                    {
                        IRungElementConfiguration rungElementConfiguration = null;
                        MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, m_ptStartPoint, cursorId, 0);
                        Invalidate();
                        ShowDialog(cursorId, mouseButton, rungElementConfiguration, 0);
                        Invalidate();
                        UpdateCurrentStartPosition();
                        return;
                    }
                // Function parameters also refresh the macro instance number after placement.
                case (int)LadderEditorCommand.LDR_COILS_FUNCTION_PARAMETER:
                    {
                        MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, m_ptStartPoint, cursorId, 0);
                        Invalidate();
                        ShowDialog(cursorId, mouseButton);
                        MainController.Instance.UpdateInstanceNoForUMACRO();
                        Invalidate();
                        UpdateCurrentStartPosition();
                        return;
                    }
                default:
                    break;
            }

            // Only the pointer tool and unlisted ids reach this code, and the press updates the
            // selection. A left press always reselects and starts drag-selection. With Shift, the
            // criteria is 0 when the selection is not a rung list and the press lies left of the
            // reference area's X, and 1 otherwise. A right press reselects only outside the
            // current selection, so a right click inside keeps it.
            int selectionCriteria = 0;
            bool changeSelection = false;
            if (mouseButton == MouseButtons.Left)
            {
                changeSelection = true;
                if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    if (!MainController.mainForm.ScreenManager.GetProgram(DiagramID).IsSelectionRungList &&
                        (m_ptStartPoint.X < WindLDROptionsData.LadderPreferences.GetReferenceArea().X))
                    {
                        selectionCriteria = 0;
                    }
                    else
                    {
                        selectionCriteria = 1;
                    }
                }
                m_bDragSelection = true;
            }
            if (mouseButton == MouseButtons.Right && !MainController.mainForm.ScreenManager.IsInSelectionArea(DiagramID, m_ptStartPoint))
            {
                changeSelection = true;
            }
            if (changeSelection)
            {
                MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, m_ptStartPoint, cursorId, selectionCriteria);
                // FoundRungIndex is reset to -1, so the next SearchString starts from -1 instead
                // of from the last hit.
                MainController.mainForm.FoundRungIndex = -1;
                mainController.SynchronizeCrossReferenceDialog();
            }
            MainController.mainForm.ToolBarService.SetRungInfo();
            Invalidate();
        }

        /// <summary>
        /// Tracks the pointer in ladder coordinates for the active tool. The erase tools draw their
        /// excursion from m_ptStartPoint. The default path extends drag-selection, starts a program
        /// drag, swaps in the SizeAll cursor over the selection frame, and resizes the capture
        /// frame. With no active document the move is ignored.
        /// </summary>
        private void EditorTabPage_MouseMove(object sender, MouseEventArgs e)
        {
            int CmdID = 0;
            if (MainController.mainForm.GetActiveDocument() == null)
            {
                return;
            }
            if ((((LDRDocument)MainController.mainForm.GetActiveDocument()).Tag != null) && (!string.IsNullOrEmpty(((LDRDocument)MainController.mainForm.GetActiveDocument()).Tag.ToString())))
            {
                CmdID = Convert.ToInt32(GlobalFunctions.GetTextPart((((LDRDocument)MainController.mainForm.GetActiveDocument()).Tag.ToString()), TextPart.DATA_TEXT));
            }
            Point ladderPoint = TransformPointsWithZoom(new Point(e.X, e.Y));
            ladderPoint = CoordinatesConverstion.ScreenPointToLadderPoint(ladderPoint, GetClientAreaRect());

            switch (CmdID)
            {
                case (int)LadderEditorCommand.LDR_CHOICE_ERASE:
                    if (m_bDrawLines)
                    {
                        m_ptEndPoint = new Point(ladderPoint.X, ladderPoint.Y);
                        // DrawExcursion draws on a new panel Graphics and reports whether the page
                        // needs a full redraw.
                        if (MainController.mainForm.ScreenManager.DrawExcursion(DiagramID, GetGraphicsObject(), m_ptStartPoint, m_ptEndPoint))
                        {
                            Invalidate();
                        }
                        MainController.mainForm.ToolBarService.SetRungInfo();
                    }
                    break;
                case (int)LadderEditorCommand.LDR_CHOICE_ERASE_SINGLE_LINE:
                    if (eraseLines && e.Button == MouseButtons.Left)
                    {
                        m_ptEndPoint = new Point(ladderPoint.X, ladderPoint.Y);
                        if (MainController.mainForm.ScreenManager.DrawRedEraseExcursion(DiagramID, GetGraphicsObject(), m_ptStartPoint, m_ptEndPoint))
                        {
                            MainController.mainForm.ToolBarService.SetRungInfo();
                            Invalidate();
                        }
                    }
                    break;
                default:
                    // With a button down after a left press, the selection grows to the pointer
                    // with criteria 1.
                    if (m_bDragSelection && e.Button != MouseButtons.None)
                    {
                        MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, ladderPoint, CmdID, 1);
                        Invalidate();
                        MainController.mainForm.UpdateDisableRungState();
                    }
                    // DoDragDrop carries the program object as a Copy payload for the whole drag.
                    if ((MainController.mainForm.EditorMode != Enums.EnumEditorMode.Edit) && dragDropMode)
                    {
                        Program program = (Program)MainController.mainForm.ScreenManager.GetProgram(DiagramID);
                        if (program != null)
                        {
                            mainPanel.DoDragDrop(program, DragDropEffects.Copy);
                        }
                    }
                    // m_cursor records the last cursor that is not SizeAll, so moving off the
                    // frame restores the tool cursor.
                    if (this.Cursor != Cursors.SizeAll)
                    {
                        m_cursor = this.Cursor;
                    }
                    // SizeAll appears only when the current cursor is Default, so a pending tool
                    // cursor is not replaced. Outside Edit mode, MouseDown treats a press with
                    // SizeAll as the start of a drag.
                    if (MainController.mainForm.ScreenManager.IsOnSelectionFrameArea(m_iLadderDiagramID, GetGraphicsObject(), GetClientAreaRect(), ladderPoint) && (this.Cursor == Cursors.Default))
                    {
                        this.Cursor = Cursors.SizeAll;
                    }
                    else
                    {
                        this.Cursor = m_cursor;
                    }
                    break;
            }

            // The frame is normalised so that its corner holds the smaller coordinates and its
            // size is positive. Example: start (100, 80) and pointer (40, 120) give corner (40,
            // 80), width 60 and length 40.
            if (drawCaptureRectangle)
            {
                upperLeftCornerX = imageCaptureStartPoint.X < e.X ? imageCaptureStartPoint.X : e.X;
                upperLeftCornerY = imageCaptureStartPoint.Y < e.Y ? imageCaptureStartPoint.Y : e.Y;
                imageWidth = imageCaptureStartPoint.X < e.X ? e.X - imageCaptureStartPoint.X : imageCaptureStartPoint.X - e.X;
                imageLength = imageCaptureStartPoint.Y < e.Y ? e.Y - imageCaptureStartPoint.Y : imageCaptureStartPoint.Y - e.Y;
                Invalidate();
            }
        }

        /// <summary>
        /// Ends the press. The erase tools apply their change between m_ptStartPoint and the
        /// release point, and the default path ends drag-selection and the program drag. A right
        /// release refreshes the bookmark menu and the context menu for the current mode. A release
        /// with the capture cursor saves the capture.
        /// </summary>
        private void EditorTabPage_MouseUp(object sender, MouseEventArgs e)
        {
            int CmdID = 0;
            if ((((LDRDocument)MainController.mainForm.GetActiveDocument()).Tag != null) && (!string.IsNullOrEmpty(((LDRDocument)MainController.mainForm.GetActiveDocument()).Tag.ToString())))
            {
                CmdID = Convert.ToInt32(GlobalFunctions.GetTextPart((((LDRDocument)MainController.mainForm.GetActiveDocument()).Tag.ToString()), TextPart.DATA_TEXT));
            }
            Point ladderPoint = TransformPointsWithZoom(new Point(e.X, e.Y));
            ladderPoint = CoordinatesConverstion.ScreenPointToLadderPoint(ladderPoint, GetClientAreaRect());

            switch (CmdID)
            {
                case (int)LadderEditorCommand.LDR_CHOICE_ERASE:
                    m_ptEndPoint = new Point(ladderPoint.X, ladderPoint.Y);
                    // The erase tool stays armed, because ProcessCommand does not clear it. The
                    // save button is enabled because the program has changed.
                    MainController.mainForm.ScreenManager.DrawEraseLinesWithoutContinuationLines(DiagramID, m_ptStartPoint, m_ptEndPoint);
                    m_bDrawLines = false;
                    MainController.mainForm.EnableSaveButton(true);
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    MainController.mainForm.ProjectWindow.UpdateAllProgramNodes();
                    Invalidate();
                    break;
                case (int)LadderEditorCommand.LDR_CHOICE_ERASE_SINGLE_LINE:
                    m_ptEndPoint = new Point(ladderPoint.X, ladderPoint.Y);
                    MainController.mainForm.ScreenManager.EraseLines(DiagramID, m_ptStartPoint, m_ptEndPoint);
                    MainController.mainForm.ProjectWindow.UpdateAllProgramNodes();
                    eraseLines = false;
                    Invalidate();
                    break;
                default:
                    m_bDragSelection = false;
                    dragDropMode = false;
                    Invalidate();
                    break;
            }

            if (e.Button == MouseButtons.Right)
            {
                mainController.UpdateBookmarkMenu();
                switch (MainController.mainForm.EditorMode)
                {
                    case Enums.EnumEditorMode.COMPILED_FILE_EDITOR:
                    case Enums.EnumEditorMode.COMPILED_FILE_CHECK:
                        mainController.UpdateMonitorSimulationContextMenu();
                        break;
                    case Enums.EnumEditorMode.OnlineEdit:
                        mainController.UpdateOnlineEditContextMenu();
                        break;
                    default:
                        break;
                }
                // This handler is attached to the inner panel, so the page's own MouseUp event is
                // raised here for its listeners.
                this.OnMouseUp(e);
            }

            if (this.Cursor.Tag != null && ((int)this.Cursor.Tag) == ((int)MainMenuEnums.UISC_CHOICE_CALLBACK_CAPTURE_BMP))
            {
                CaptureAndSaveImage(e);
            }
            MainController.mainForm.ToolBarService.SetRungInfo();
        }

        private void EditorTabPage_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Finds whether the double-click hit a rung separator or, failing that, a rung comment
        /// area, and accepts only indexes inside the rung count. In Edit mode this opens the rung
        /// comment dialog, or otherwise runs command 2024. The compiled-file modes pass the click
        /// to monitor simulation, and online edit does so only with Ctrl held.
        /// </summary>
        private void EditorTabPage_DoubleClick(object sender, EventArgs e)
        {
            // The event args are read as MouseEventArgs to get the location, which is then
            // converted through the zoom transform.
            Point clickPoint = TransformPointsWithZoom(((MouseEventArgs)e).Location);
            IProgram program = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
            int rungIndex = mainController.GetRungIndexForRungSeperator(DiagramID, GetClientAreaRect(), clickPoint);
            if (rungIndex == -1)
            {
                rungIndex = mainController.GetRungIndexForCommentArea(DiagramID, GetClientAreaRect(), clickPoint);
            }
            bool isOnRungComment = (rungIndex >= 0) && (rungIndex < program.GetRungCount());

            switch (MainController.mainForm.EditorMode)
            {
                case Enums.EnumEditorMode.Edit:
                    if (isOnRungComment)
                    {
                        mainController.ShowRungCommentDialog(rungIndex);
                    }
                    else
                    {
                        mainController.ExcuteFileMenuCommand(2024);
                    }
                    break;
                case Enums.EnumEditorMode.COMPILED_FILE_EDITOR:
                case Enums.EnumEditorMode.COMPILED_FILE_CHECK:
                    mainController.HandleDoubleClickEventForMonitorSimulation();
                    break;
                case Enums.EnumEditorMode.OnlineEdit:
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        mainController.HandleDoubleClickEventForMonitorSimulation();
                    }
                    else if (isOnRungComment)
                    {
                        mainController.ShowRungCommentDialog(rungIndex);
                    }
                    else
                    {
                        mainController.ExcuteFileMenuCommand(2024);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Converts a panel pixel point to page units at the current zoom. AutoScrollOffset is
        /// subtracted first, and TransformPoints then converts from Device to Page, which divides
        /// by PageScale. Example: zoom 2.0, no offset and device point (200, 100) give (100, 50).
        /// </summary>
        public Point TransformPointsWithZoom(Point pt)
        {
            Graphics g = GetGraphicsObject();
            g.TranslateTransform(this.AutoScrollPosition.X / WindLDROptionsData.LadderPreferences.ZoomFactor,
                                 this.AutoScrollPosition.Y / WindLDROptionsData.LadderPreferences.ZoomFactor);
            g.PageUnit = GraphicsUnit.Pixel;
            g.PageScale = WindLDROptionsData.LadderPreferences.ZoomFactor;
            Point[] points = new Point[1];
            Size scrollOffset = new Size(this.AutoScrollOffset);
            points[0] = new Point(pt.X - scrollOffset.Width, pt.Y - scrollOffset.Height);
            g.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Page, System.Drawing.Drawing2D.CoordinateSpace.Device, points);
            return points[0];
        }

        /// <summary>
        /// Backed by m_iLadderDiagramID. It must be set before any drawing or input, because every
        /// screen-manager lookup uses it.
        /// </summary>
        public override int DiagramID
        {
            get
            {
                return m_iLadderDiagramID;
            }
            set
            {
                m_iLadderDiagramID = value;
            }
        }

        public ContextMenuStrip ContextMenuTabPage
        {
            get
            {
                return contextMenuTabPage;
            }
            set
            {
                contextMenuTabPage = value;
            }
        }

        /// <summary>
        /// Handles a typed character in the editing modes. With exactly one selected operand of a
        /// relay or buffer I/O type whose allocation number is valid or numeric, the key goes to
        /// the operand input dialog. This also requires the element's instruction to be valid for
        /// the PLC and the operand to be editable, and the method then returns. Otherwise a space
        /// runs command 2024, and a letter or U+F8F3 opens the coil chooser.
        /// </summary>
        public void HandleKeyPress(char key)
        {
            if ((MainController.mainForm.EditorMode != Enums.EnumEditorMode.Edit) &&
                (MainController.mainForm.EditorMode != Enums.EnumEditorMode.OnlineEdit))
            {
                return;
            }

            List<OperandStruct> listSelOperands = MainController.mainForm.ScreenManager.GetSelectedOperands(DiagramID);
            if (listSelOperands != null && listSelOperands.Count == 1)
            {
                EnumOperandFieldType checkEditableList = (EnumOperandFieldType)listSelOperands[0].EnumOperandFieldType;

                if ((checkEditableList == EnumOperandFieldType.INPUT_RELAY)
                     || (checkEditableList == EnumOperandFieldType.OUTPUT_RELAY)
                     || (checkEditableList == EnumOperandFieldType.INTERNAL_RELAY)
                     || (checkEditableList == EnumOperandFieldType.BUFFER_IO_ASSIGNMENT)
                     || (checkEditableList == EnumOperandFieldType.BUFFER_IO_ASSIGNMENT22))
                {
                    ISymbolTable symbolTable = MainController.mainForm.TagManager.GetSymbolTable(DiagramID);

                    if (GlobalFunctions.IsValidAllocationNumber(listSelOperands[0].AllocationNumber) || GlobalFunctions.IsWindLDRDigit(listSelOperands[0].AllocationNumber))
                    {
                        IRungElement iSelRungElement = mainController.GetSelectedRungElement(true);

                        if (!HelperFunctions.IsInstructionValidForPLC(GlobalFunctions.GetCursorIDFromCoilType(iSelRungElement.GetCoilType())))
                        {
                            return;
                        }
                        if (iSelRungElement.IsOperandEditable(listSelOperands[0].Index))
                        {
                            IProgram program = MainController.mainForm.ScreenManager.GetProgram(DiagramID);

                            // The cursor cell's ladder point, less the vertical scroll value,
                            // gives a panel position that is converted to screen coordinates for
                            // the dialog.
                            Point p = CoordinatesConverstion.GetScreenPointFromLogicalPoint(program, program.CurrentRungIndex, program.GetCurrentStartPostion());
                            p.Y -= VerticalScrollBar.Value;
                            p = PointToScreen(p);
                            // for umacro
                            int lastUserDefinedMacroNo = -1;
                            // if function parameter then get current user defined macro no.
                            if (iSelRungElement.GetCursorType() == (int)LadderEditorCommand.LDR_COILS_FUNCTION_PARAMETER)
                            {
                                int.TryParse(iSelRungElement.GetOperand(1).AllocationNumber.ToString(), out lastUserDefinedMacroNo);
                            }

                            DialogResult diarsult = mainController.OpenOperandInputDialog(key, listSelOperands[0], p);// for tag name

                            // set modified flag false when Esc key.
                            if (diarsult == DialogResult.Ignore)
                            {
                                mainController.ExcuteFileMenuCommand(2024);
                            }
                            // set modified flag true & move cursor when Enter key.
                            if (diarsult == DialogResult.OK)
                            {
                                // On OK the program is marked modified, the cursor moves one cell
                                // right for the next entry, and the property sheet is refreshed.
                                mainController.SetModifiedFlag(DiagramID, true);
                                MainController.mainForm.ScreenManager.MoveCursorRight(DiagramID, Keys.Right, true);
                                mainController.RefreshPropertySheet(symbolTable);// for Jump , Bookmark

                                // for umacro
                                if (iSelRungElement.GetCursorType() == (int)LadderEditorCommand.LDR_COILS_FUNCTION_PARAMETER)
                                {
                                    int currentUserDefinedMacroNo = -1;
                                    int.TryParse(iSelRungElement.GetOperand(1).AllocationNumber.ToString(), out currentUserDefinedMacroNo);

                                    // change tab page if change user defined macro no.
                                    if (lastUserDefinedMacroNo != currentUserDefinedMacroNo)
                                    {
                                        mainController.UpdateTabPageForUmacro(currentUserDefinedMacroNo);
                                        ((Control)MainController.mainForm.GetActiveDocument()).Invalidate();
                                    }

                                    // set instance no information.
                                    MainController.Instance.UpdateInstanceNoForUMACRO();
                                }
                            }
                            Invalidate();
                            UpdateCurrentStartPosition();
                            BringCursorToFocus();
                            return;
                        }
                    }
                }
                else
                {
                    this.Invalidate();
                    MainController.mainForm.ToolBarService.SetRungInfo();
                    UpdateCurrentStartPosition();
                }
            }
            // A space runs command 2024 at the cursor after the insertion point is refreshed.
            if (key == ' ')
            {
                UpdateCurrentStartPosition();
                mainController.ExcuteFileMenuCommand(2024);
                Invalidate();
                BringCursorToFocus();
                return;
            }

            // Only letters and U+F8F3 reach the coil chooser, and U+F8F3 is passed on as a space.
            // Digits pass the KeyPress filter but stop here.
            Regex r = new Regex("[\uF8F3a-zA-Z]");
            if (r.IsMatch(key.ToString()))
            {
                key = key == (char)0xF8F3 ? ' ' : key;

                // The returned coil id goes through ProcessInstruction with MouseButtons.None, so
                // the ShowDialog overloads call ExcuteCommand for it.
                int newCoilType = mainController.SelectCoilFromDialog(key);
                ProcessInstruction(newCoilType, MouseButtons.None);
                BringCursorToFocus();
            }
        }

        /// <summary>
        /// Chooses the drop effect: files, tree nodes and plain strings are copied, and anything
        /// else is refused. When Invoker is FLASH or the PLC type does not support opening from the
        /// app menu, a Ladder payload is refused first. Exceptions from that check are ignored.
        /// </summary>
        private void EditorTabPage_DragEnter(object sender, DragEventArgs e)
        {
            if ((MainController.mainForm.Invoker == Enums.TALVINIAApplications.FLASH) || (!PLCTypeDependentFunctionality.Instance.SupportsAppMenuOpen()))
            {
                try
                {
                    if (e.Data.GetDataPresent(typeof(WindLDR.DataClasses.Ladder)))
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                }
                catch
                {
                }
            }
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else if (e.Data.GetData(typeof(DevComponents.AdvTree.Node)) != null)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else if (e.Data.GetData(DataFormats.StringFormat) != null)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
            // Outside Edit mode, a Ladder or Subroutine payload is accepted only while this
            // page's own drag is in progress.
            if (MainController.mainForm.EditorMode != Enums.EnumEditorMode.Edit)
            {
                // Outside Edit mode, Ladder or Subroutine data is accepted as a copy only while
                // this page's own program drag is running.
                if (e.Data.GetDataPresent(typeof(WindLDR.DataClasses.Ladder)) || e.Data.GetDataPresent(typeof(WindLDR.DataClasses.Subroutine)))
                {
                    if (dragDropMode)
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                }
            }
        }


        /// <summary>
        /// Turns a dropped string into a device object through the controller and applies it to the
        /// selected operand. Nothing happens unless the controller returns a device and exactly one
        /// operand is selected. The page redraws only when the controller reports a change, and the
        /// insertion point is refreshed either way.
        /// </summary>
        private void DropDataOnRungElement(Point screentPoint, string data)
        {
            TCE.ICore.Interfaces.IDevice device = mainController.DeSerializeForDevice(data);

            if (device != null)
            {
                List<OperandStruct> ops = MainController.mainForm.ScreenManager.GetSelectedOperands(DiagramID);

                if (ops == null)
                    return;

                if (ops.Count != 1)
                    return;


                if (mainController.ModifySelectedRungElementForWCF(device, ops[0]))
                {
                    this.Invalidate();
                }
                UpdateCurrentStartPosition();
            }

        }


        /// <summary>
        /// Applies a drop. File drops are refused with a message in the restricted environment and
        /// outside Edit mode. A tree node places the pending tool at the point last set by
        /// DragOver, through ProcessCommand. A string is applied as a device, and a single file
        /// with a known extension is opened. Any exception is written to the console and the drop
        /// is abandoned.
        /// </summary>
        private void EditorTabPage_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                XMLResourceManager resourceManager = XMLResourceManager.Default;

                //Do NOT Open the file, if the LDR environment is stand alone (LD+),
                // OR FTL-X Mode 
                // such case, the file will NOT be opened as expected.
                if ((MainController.mainForm.Invoker == Enums.TALVINIAApplications.FLASH) || (!PLCTypeDependentFunctionality.Instance.SupportsAppMenuOpen()))
                {
                    try
                    {
                        if (e.Data.GetDataPresent(DataFormats.FileDrop))
                        {
                            string msg = resourceManager.GetMLString("IDS_FILE_OPEN_FAILURE");
                            // The message names the first dropped file.
                            string file = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
                            MessageBox.Show((string.Format(msg, file)), resourceManager.GetMLString("IDS_MESSAGE_102", "Error"),
                                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    catch
                    {
                        return;
                    }
                }

                // Outside Edit mode, dropped files are refused with a message, while other
                // payloads continue.
                if (MainController.mainForm.EditorMode != Enums.EnumEditorMode.Edit)
                {
                    if (e.Data.GetDataPresent(DataFormats.FileDrop))
                    {
                        string msg = resourceManager.GetMLString("IDS_FILE_DRAGDROP_PROHIBITED", "Files can be opened only when WindLDR is in edit mode.");
                        string msg3 = resourceManager.GetMLString("IDS_WINDLDR", "WindLDR");

                        MessageBox.Show(msg, msg3, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // A tree node drop runs the pending tool as a left click at m_ptStartPoint.
                if (e.Data.GetData(typeof(DevComponents.AdvTree.Node)) != null)
                {
                    ProcessCommand(MouseButtons.Left);
                }
                else if (e.Data.GetData(DataFormats.StringFormat) != null)
                {
                    string rungElement = e.Data.GetData(DataFormats.StringFormat).ToString();
                    DropDataOnRungElement(new Point(e.X, e.Y), rungElement);
                }
                else if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    DelegateOpenFile ext = null;
                    Array filename = (Array)e.Data.GetData(DataFormats.FileDrop);
                    // Only one file may be dropped; several show an error and none is opened.
                    if (filename!=null && filename.Length>1)
                    {
                        string msg = resourceManager.GetMLString("IDS_FILE_DRAG_DROP_ERROR");
                        string msg2 = resourceManager.GetMLString("IDS_WINDLDR", "WindLDR");

                        MessageBox.Show(msg, msg2, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    string destPath = filename.GetValue(0).ToString();
                    IAsyncResult ar = null;

                    // The extension is lower-cased, so .LDR and .ldr match. Each known extension
                    // opens through mainController.OpenFile with the extension and path, and an
                    // unknown one shows an error.
                    switch (System.IO.Path.GetExtension(destPath).ToLowerInvariant())
                    {
                        case ".nft":
                            ext = mainController.OpenFile;
                            ar = this.BeginInvoke(ext, new object[] { ".nft", destPath });

                            break;
                        case ".pjw":
                            ext = mainController.OpenFile;
                            ar = this.BeginInvoke(ext, new object[] { ".pjw", destPath });
                            break;
                        case ".ldr":

                            ext = mainController.OpenFile;
                            ar = this.BeginInvoke(ext, new object[] { ".ldr", destPath });
                            break;
                        case ".cod":
                            ext = mainController.OpenFile;
                            ar = this.BeginInvoke(ext, new object[] { ".cod", destPath });
                            break;

                        case ".zld":
                            ext = mainController.OpenFile;
                            ar = this.BeginInvoke(ext, new object[] { ".zld", destPath });
                            break;
                        default:
                            MessageBox.Show(resourceManager.GetMLString("INVALID_FILE_EXTENSION_0", "Invalid File Extension"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                    }
                    // The open was queued with BeginInvoke; the page is activated, and EndInvoke
                    // then collects the queued call.
                    this.Activate();
                    this.EndInvoke(ar);
                }
            }
            catch (Exception er)
            {
                Console.WriteLine("Error in DragDrop function: " + er.Message);
            }
        }

        /// <summary>
        /// Returns the main program from the screen manager, not the program of this page's
        /// DiagramID.
        /// </summary>
        public ILadder GetLadderObject()
        {
            return MainController.mainForm.ScreenManager.GetMainProgram();
        }

        /// <summary>
        /// Records whether the loaded file came from a backup project, read back through
        /// BackupProject.
        /// </summary>
        public void IsBackupProjectOpened(bool isBackupProject)
        {
            this.isBackupProjectOpened = isBackupProject;
        }

        public bool BackupProject
        {
            get
            {
                return isBackupProjectOpened;
            }
        }

        /// <summary>
        /// Records whether the loaded file came from the downloader option, read back through
        /// DownloaderProject.
        /// </summary>
        public void IsDownloaderFileOpened(bool isDownloaderFile)
        {
            this.isDownloaderFileOpened = isDownloaderFile;
        }

        public bool DownloaderProject
        {
            get
            {
                return isDownloaderFileOpened;
            }
        }
        /// <summary>
        /// Keeps the drop target under the pointer. For any payload other than Ladder, the screen
        /// point is converted to client and then ladder coordinates, stored in m_ptStartPoint and
        /// selected with criteria -1, so a tree-node drop lands on the cell highlighted last.
        /// </summary>
        private void EditorTabPage_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(WindLDR.DataClasses.Ladder)))
                {
                    return;
                }
            }
            catch { }
            m_ptStartPoint = new Point(e.X, e.Y);
            m_ptStartPoint = PointToClient(m_ptStartPoint);
            m_ptStartPoint = CoordinatesConverstion.ScreenPointToLadderPoint(m_ptStartPoint, GetClientAreaRect());
            // Set selection to reference rung element
            MainController.mainForm.ScreenManager.ChangeSelectionArea(DiagramID, m_ptStartPoint, 0, -1);
            User32.SetFocus(this.Handle);
            this.Invalidate();
        }

        /// <summary>
        /// Handler for GlobalFunctions.RefreshLadderScreen while an erase tool is armed. It
        /// converts m_ptEndPoint to a logical cell using the form's own vertical scroll value. It
        /// repaints synchronously only when that cell differs from the one in tempPoint, so
        /// repeated notifications for one cell do not redraw.
        /// </summary>
        private void CallRefresh()
        {
            ILadder il = GetLadderObject();
            if (il == null)
            {
                return;
            }
            Point logical = CoordinatesConverstion.GetLogicalPointFromScreenPoint((IProgram)il, ((IProgram)il).CurrentRungIndex, base.VerticalScroll.Value, m_ptEndPoint, true);
            if (tempPoint.Equals(logical))
                return;
            tempPoint = new Point(logical.X, logical.Y);
            this.Refresh();
        }

        /// <summary>
        /// Scrolls just enough to show the program cursor, then redraws. Horizontally it scrolls
        /// when the cell's left is within half an element of the left edge, or its CoilWidth-wide
        /// right is within half an element of the right edge. Example: element width 100, view
        /// 0..800, coil width 80 and cell X 700 give 780 ≥ 750, so ScrollHorizontal runs.
        /// </summary>
        public void BringCursorToFocus()
        {
            IProgram program = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
            Rectangle CRect = GetClientAreaRect();
            if (program != null)
            {
                Point logicalPosition = program.GetCurrentStartPostion();
                Point screenPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(program.GetRung(program.CurrentRungIndex), logicalPosition);
                int rungElementWidth = (int)(WindLDROptionsData.LadderPreferences.GetRungElementWidth() + WindLDROptionsData.LadderPreferences.LadderLineWidth);

                if ((screenPoint.X <= CRect.Left + rungElementWidth / 2) ||
                    ((screenPoint.X + WindLDROptionsData.LadderPreferences.CoilWidth >= CRect.Right - rungElementWidth / 2)))
                {
                    ScrollHorizontal(logicalPosition);
                }

                // A cell at or above the top scrolls up, and one whose CoilHeight bottom reaches
                // the bottom scrolls down. The cross-reference window is resynced when it is
                // visible.
                if (screenPoint.Y <= CRect.Top)
                {
                    ScrollUpTo(program.CurrentRungIndex, logicalPosition);
                }
                else if (screenPoint.Y + WindLDROptionsData.LadderPreferences.CoilHeight >= CRect.Bottom)
                {
                    ScrollDownTo(program.CurrentRungIndex, logicalPosition);
                }
                if (MainController.mainForm.IsCrossRefWindowVisible)
                {
                    UpdateCRW();
                }
                Invalidate();
            }

        }

        /// <summary>
        /// Scrolls so that the given cell sits nearer the middle of the view. When the cell is out
        /// of view, the ScrollDownTo offset is computed and half the view height is added. When
        /// less than half a view remains, the bar goes to Maximum. Example: offset 986, Maximum
        /// 3000 and view height 600 give 2014 &gt; 300, so Value becomes 1286.
        /// </summary>
        internal void BringCursorToScreenCenter(int rungID, Point logicalPosition)
        {
            IProgram program = MainController.mainForm.ScreenManager.GetProgram(DiagramID);
            IRung cRung = program.GetRung(rungID);
            Rectangle CRect = GetClientAreaRect();
            int top, bottom;


            Rectangle visibleRect = GetClientAreaRect();
            top = visibleRect.Top;
            Point screenPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(cRung, logicalPosition);
            int y = screenPoint.Y;
            bottom = y + (int)WindLDROptionsData.LadderPreferences.CoilHeight;

            if ((y >= top) && (bottom <= CRect.Top + WindLDROptionsData.LadderPreferences.ClientSize.Height))
            {
                //Do Nothing.
            }
            else
            {
                int tempVal = Math.Abs(bottom) - WindLDROptionsData.LadderPreferences.ClientSize.Height + (int)WindLDROptionsData.LadderPreferences.CoilHeight + Math.Abs(-6);
                UpdateScrollBars();
                // An offset above Maximum leaves the bar unchanged.
                if (tempVal <= VerticalScrollBar.Maximum)
                {
                    if ((VerticalScrollBar.Maximum - tempVal) > (CRect.Height / 2))
                    {
                        VerticalScrollBar.Value = tempVal + (CRect.Height / 2);
                    }
                    else
                    {
                        VerticalScrollBar.Value = VerticalScrollBar.Maximum;
                    }
                }
            }

            // Horizontal scrolling follows the program's current cursor, not the rungID cell.
            Point logical = program.GetCurrentStartPostion();
            Point screenPoint1 = CoordinatesConverstion.GetScreenPointFromLogicalPoint(program.GetRung(program.CurrentRungIndex), logical);

            int rungElementWidth = (int)(WindLDROptionsData.LadderPreferences.GetRungElementWidth() + WindLDROptionsData.LadderPreferences.LadderLineWidth);

            if ((screenPoint1.X <= CRect.Left + rungElementWidth / 2) ||
                (screenPoint1.X + WindLDROptionsData.LadderPreferences.CoilWidth >= CRect.Right - rungElementWidth / 2))
            {
                this.ScrollHorizontal(logical);

            }
        }

        /// <summary>
        /// Opens the cross-reference dialog for the operand under the cursor. This requires the
        /// active document to be a ladder page with a single-cell selection, and the operand's
        /// allocation number to be valid or to start with "U".
        /// </summary>
        public void UpdateCRW()
        {
            if ((MainController.mainForm.GetActiveDocument() != null) && (MainController.mainForm.GetActiveDocument() is LadderEditorPage))
            {
                int diagramID = ((LadderEditorPage)MainController.mainForm.GetActiveDocument()).DiagramID;
                IProgram ladderProgram = MainController.mainForm.ScreenManager.GetProgram(diagramID);

                if (!ladderProgram.IsSelectionRungList)
                {
                    IRung rungWithCursor = ladderProgram.GetRung(ladderProgram.CurrentRungIndex);

                    if (rungWithCursor.UpperLeft == rungWithCursor.LowerRight)
                    {
                        IRungElement selRungElement = MainController.mainForm.ScreenManager.GetSelectedRungElement(diagramID);
                        OperandStruct selOpStruct = null;

                        if (selRungElement != null)
                        {
                            selOpStruct = selRungElement.GetSelectedOperand(ladderProgram.GetCurrentStartPostion());
                            if (selOpStruct != null)
                            {
                                if (GlobalFunctions.IsValidAllocationNumber(selOpStruct.AllocationNumber) ||
                                    ((selOpStruct.AllocationNumber.Length > 0) &&
                                     (selOpStruct.AllocationNumber.Substring(0, 1).Equals("U"))))
                                {
                                    mainController.ShowCrossReferenceDialog(string.Empty, false);
                                }
                            }
                        }

                    }
                }
            }
        }

        #region { UserDefinedMacroInstanceInfoBar related }
        /// <summary>
        /// Shows the macro instance bar and clears the top padding. Update repaints invalid areas
        /// at once.
        /// </summary>
        public void ShowUserDefinedMacroInstanceBar()
        {
            this.userDefinedMacroInstanceBar.Visible = true;
            this.Padding = new Padding(0,0,0,0);
            Update();
        }
        /// <summary>
        /// Hides the bar and restores the drawStartOffsetY top padding.
        /// </summary>
        public void HideUserDefinedMacroInstanceBar()
        {
            this.userDefinedMacroInstanceBar.Visible = false;
            this.Padding = new Padding(0, drawStartOffsetY, 0, 0);
            Update();
        }
        public UserDefinedMacroInstanceBar UserDefinedMacroInstanceBarControl
        {
            get
            {
                return this.userDefinedMacroInstanceBar;
            }
        }
        #endregion

        /// <summary>
        /// Invalidating the form also invalidates mainPanel. The diagram is painted in the panel's
        /// Paint handler, and the many Invalidate calls in this class target the form.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            mainPanel.Invalidate();
        }

        /// <summary>
        /// Refresh likewise repaints the panel synchronously after the form.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            mainPanel.Refresh();
        }

        #region Implementation of IFilePath Interface
        /// <summary>
        /// Gets or sets the file path. Implementation of IFilePath Interface.
        /// </summary>
        /// <value>The file path.</value>
        public override string FilePath
        {
            get
            {
                return this.m_sFilePath;
            }
            set
            {
                // The title and file-name updates below run only for the main program (DiagramID
                // -1), and only when the temporary path is shorter than 260 characters, the
                // Windows MAX_PATH limit. The main program's FileName then becomes the temporary
                // folder plus the file name, and the custom HTML folder follows it.
                m_sFilePath = value;
                string subRoutineForSpecificMainProgram = base.TemporaryFolderPath +
                System.IO.Path.GetFileName(m_sFilePath);

                if ((DiagramID == -1) && (subRoutineForSpecificMainProgram.Length < 260))
                {
                    this.mainController.SetApplicationTitleText(m_sFilePath);
                    if (this.GetLadderObject() != null)
                    {
                        ((IProgramEditor)GetLadderObject()).FileName = base.TemporaryFolderPath +
                            System.IO.Path.GetFileName(m_sFilePath);
                        //set custom html file folder path
                        GlobalFunctions.SetCustomHTMLFolderPath(((IProgramEditor)GetLadderObject()).FileName);
                    }
                }
            }
        }
        #endregion

        #region bring the tab page that is active to announce other tab pages to update project explorer and instruction toolbox.
        /// <summary>
        /// Passes this page's DiagramID to the info, toolbox, project and cross-reference windows.
        /// </summary>
        private void EditorTabPage_MdiChildActivate(object sender, EventArgs e)
        {
            MainController.mainForm.InfoWindow.LadderDiagramID = DiagramID;
            MainController.mainForm.InstructionToolboxWindow.LadderDiagramID = DiagramID;
            MainController.mainForm.ProjectWindow.LadderDiagramID = DiagramID;
            MainController.mainForm.CrossReferenceWindow.DiagramID = DiagramID;
        }
        #endregion

        #region ScrollBar Value, Minimum and Maximum
        /// <summary>
        /// Sets the bar value clamped to Minimum..Maximum, so callers may pass any value. Maximum
        /// itself is accepted, although the user can drag only to Maximum - LargeChange + 1.
        /// </summary>
        public int HorizontalScrollBarValue
        {
            get
            {
                return this.HorizontalScrollBar.Value;
            }
            set
            {
                if (value < HorizontalScrollBar.Minimum)
                {
                    this.HorizontalScrollBar.Value = HorizontalScrollBar.Minimum;
                }
                else if (value > HorizontalScrollBar.Maximum)
                {
                    this.HorizontalScrollBar.Value = HorizontalScrollBar.Maximum;
                }
                else
                {
                    HorizontalScrollBar.Value = value;
                }
            }
        }
        /// <summary>
        /// Vertical counterpart with the same clamping.
        /// </summary>
        public int VerticalScrollBarValue
        {
            get
            {
                return this.VerticalScrollBar.Value;
            }
            set
            {
                if (value < VerticalScrollBar.Minimum)
                {
                    this.VerticalScrollBar.Value = VerticalScrollBar.Minimum;
                }
                else if (value > VerticalScrollBar.Maximum)
                {
                    this.VerticalScrollBar.Value = VerticalScrollBar.Maximum;
                }
                else
                {
                    VerticalScrollBar.Value = value;
                }
            }
        }
        #endregion 
        public string CrossRefrenceOperand
        {
            get { return crossRefrenceOperand; }
            set { crossRefrenceOperand = value; }
        }

        /// <summary>
        /// Matches the signature of mainController.OpenFile and is used for the BeginInvoke call in
        /// the drag-drop handler.
        /// </summary>
        private delegate bool DelegateOpenFile(string ext, string s);

        /// <summary>
        /// Resizing changes the visible ladder rectangle, so the bar ranges are recomputed. Outside
        /// Edit mode, and while the main form is not minimized, the controller is told that the
        /// screen rectangle changed.
        /// </summary>
        private void EditorTabPage_Resize(object sender, EventArgs e)
        {
            UpdateScrollBars();

            // Refresh the simulation panel
            if ((MainController.mainForm.EditorMode != Enums.EnumEditorMode.Edit) &&
                (MainController.mainForm.WindowState != System.Windows.Forms.FormWindowState.Minimized))
            {
                mainController.ScreenRectangleChanged(true);
            }
        }

        /// <summary>
        /// Scrolling only invalidates; the Paint handler reads the new bar values through
        /// GetClientAreaRect.
        /// </summary>
        private void HorizontalScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
           this.Invalidate();
        }

        private void VerticalScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Both scroll bars share these handlers. While the pointer is over a bar the default
        /// cursor shows, and the saved cursor is restored on leave.
        /// </summary>
        private void VerticalScrollBar_MouseEnter(object sender, EventArgs e)
        {
            m_cursor = this.Cursor;
            this.Cursor = Cursors.Default;
        }

        private void VerticalScrollBar_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = m_cursor;
        }

        private void VerticalScrollBar_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The macro bar uses the same cursor save and restore as the scroll bars.
        /// </summary>
        private void userDefinedMacroInstanceBar_MouseEnter(object sender, EventArgs e)
        {
            m_cursor = this.Cursor;
            this.Cursor = Cursors.Default;
        }

        private void userDefinedMacroInstanceBar_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = m_cursor;
        }

        private void userDefinedMacroInstanceBar_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Returns the current insertion point in ladder coordinates.
        /// </summary>
        public System.Drawing.Point GetStartPoint()
        {
            return m_ptStartPoint;
        }

        /// <summary>
        /// Letters, digits and U+F8F3 go to HandleKeyPress; other characters are ignored here.
        /// </summary>
        private void EditorTabPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Test for alphabet and digits only and call handlekeypress method. String symbols are not used since they could collide with WindLDR handling keys.
            Regex r = new Regex("[\uF8F3a-zA-Z0-9]");
            if (!r.IsMatch(e.KeyChar.ToString()))
                return;
            HandleKeyPress(e.KeyChar);
        }

        #region Display Captured Image to the user and give an option to the user to save the captured image to the Local Path
        /// <summary>
        /// Ends a capture drag at the release point, clears the capture tool and cursor, and saves
        /// the image.
        /// </summary>
        private void CaptureAndSaveImage(MouseEventArgs e)
        {
            lowerRightCornerX = e.X;
            lowerRightCornerY = e.Y;
            drawCaptureRectangle = false;
            Tag = null;
            Cursor = Cursors.Default;
            SaveImage();
        }

        /// <summary>
        /// Copies the screen area under the capture frame into a bitmap and offers to save it. The
        /// release corner is clamped to the panel, both corners are converted to screen
        /// coordinates, and width and height are absolute differences, so a drag in any direction
        /// works. Example: start (100, 80) and release (40, 120) give panel points (101, 81) and
        /// (40, 120). The size is then 61 by 39, copied from the smaller X and Y.
        /// </summary>
        private void SaveImage()
        {
            /// the region which will be captured to a image
            if (lowerRightCornerX < 0)
                lowerRightCornerX = 0;
            if (lowerRightCornerY < 0)
                lowerRightCornerY = 0;
            if (lowerRightCornerX > mainPanel.ClientRectangle.Right)
                lowerRightCornerX = mainPanel.ClientRectangle.Right;
            if (lowerRightCornerY > mainPanel.ClientRectangle.Bottom)
                lowerRightCornerY = mainPanel.ClientRectangle.Bottom;

            Point topLeftPoint = mainPanel.PointToScreen(new Point(imageCaptureStartPoint.X + 1, imageCaptureStartPoint.Y + 1));
            Point lowerRightPoint = mainPanel.PointToScreen(new Point(lowerRightCornerX, lowerRightCornerY));

            int captureWidth = lowerRightPoint.X >= topLeftPoint.X ? lowerRightPoint.X - topLeftPoint.X : topLeftPoint.X - lowerRightPoint.X;
            int captureHeight = lowerRightPoint.Y >= topLeftPoint.Y ? lowerRightPoint.Y - topLeftPoint.Y : topLeftPoint.Y - lowerRightPoint.Y;

            Bitmap kiImage = new Bitmap(captureWidth, captureHeight);
            Graphics g = Graphics.FromImage(kiImage);
            g.CopyFromScreen(new Point(lowerRightPoint.X >= topLeftPoint.X ? topLeftPoint.X : lowerRightPoint.X,
                                        lowerRightPoint.Y >= topLeftPoint.Y ? topLeftPoint.Y : lowerRightPoint.Y),
                                                                        new Point(0, 0), new Size(captureWidth, captureHeight));

            /// save the captured image
            /// firstly the user selects the path to save the image
            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            // Only the BMP format is offered, and the image is written unless the dialog returns
            // Cancel.
            saveFileDialog1.Filter = "BMP Format (*.bmp)|*.bmp";
            if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                string savePathFile = saveFileDialog1.FileName;
                kiImage.Save(savePathFile, System.Drawing.Imaging.ImageFormat.Bmp);
            }

        }
        #endregion
    }
}
