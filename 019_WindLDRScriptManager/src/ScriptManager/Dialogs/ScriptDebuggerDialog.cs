/*
 * Builds the debugger window entirely in code at fixed pixel positions, with no anchoring, so the
 * layout does not adapt to resizing. Its controls are public fields so another class can fill them
 * and handle their events. The constructor must run InitializeComponent before any field is used,
 * because every field stays null until then.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WindOINV3.DialogManager;

namespace ScriptManager.Dialogs
{
    /// <summary>
    /// The script debugger window (written from ScriptDebuggerDialogHandler, which fills, places
    /// and drives it): the script list with its debug column and context menu, the script text
    /// with the break point margin, Continue and Step Over, and the monitor list of the devices
    /// the script uses.
    /// </summary>
    public class ScriptDebuggerDialog : Form
    {
        private IContainer components = null;
        public DotNetBarManager dnbManager;
        public DataGridViewX dgvScriptDebugList;
        public LabelX lblScriptName;
        public LabelX lblDataType;
        /// <summary>
        /// The margin is 20 px wide at x = 272, and rxtScript starts at x = 292 with the same
        /// height of 276, so the margin sits flush beside the script text.
        /// </summary>
        public Panel pnlBreakPoint;
        public RichTextBox rxtScript;
        public ButtonX btnContinue;
        public ButtonX btnStepOver;
        public MonitorDataGridView dgvMonitors;
        public ContextMenuBar debugContextMenu;
        public ButtonItem btnContextMenuOnDgv;
        public ButtonItem btnDebugEnable;
        public ButtonItem btnDebugDisable;

        public ScriptDebuggerDialog()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container holds dnbManager, so disposing it also releases the
            // manager.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.dnbManager = new DotNetBarManager(this.components);
            this.dgvScriptDebugList = new DataGridViewX();
            this.lblScriptName = new LabelX();
            this.lblDataType = new LabelX();
            this.pnlBreakPoint = new Panel();
            this.rxtScript = new RichTextBox();
            this.btnContinue = new ButtonX();
            this.btnStepOver = new ButtonX();
            this.dgvMonitors = new MonitorDataGridView();
            this.debugContextMenu = new ContextMenuBar();
            this.btnContextMenuOnDgv = new ButtonItem();
            this.btnDebugEnable = new ButtonItem();
            this.btnDebugDisable = new ButtonItem();
            this.SuspendLayout();
            //
            // dgvScriptDebugList: script ID, script name, debug enabled/disabled
            //
            this.dgvScriptDebugList.AllowUserToAddRows = false;
            this.dgvScriptDebugList.AllowUserToDeleteRows = false;
            this.dgvScriptDebugList.Columns.Add("colScriptID", "Script ID");
            this.dgvScriptDebugList.Columns.Add("colScriptName", "Script Name");
            this.dgvScriptDebugList.Columns.Add("colDebug", "Debug");
            this.dgvScriptDebugList.Location = new System.Drawing.Point(8, 8);
            this.dgvScriptDebugList.Name = "dgvScriptDebugList";
            this.dgvScriptDebugList.ReadOnly = true;
            this.dgvScriptDebugList.RowHeadersVisible = false;
            this.dgvScriptDebugList.Size = new System.Drawing.Size(256, 300);
            this.dgvScriptDebugList.TabIndex = 0;
            //
            // lblScriptName
            //
            this.lblScriptName.Location = new System.Drawing.Point(272, 8);
            this.lblScriptName.Name = "lblScriptName";
            this.lblScriptName.Size = new System.Drawing.Size(240, 20);
            //
            // lblDataType
            //
            this.lblDataType.Location = new System.Drawing.Point(520, 8);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(160, 20);
            //
            // pnlBreakPoint: margin where the break points are drawn and set
            //
            this.pnlBreakPoint.Location = new System.Drawing.Point(272, 32);
            this.pnlBreakPoint.Name = "pnlBreakPoint";
            this.pnlBreakPoint.Size = new System.Drawing.Size(20, 276);
            //
            // rxtScript
            //
            this.rxtScript.Location = new System.Drawing.Point(292, 32);
            this.rxtScript.Name = "rxtScript";
            this.rxtScript.ReadOnly = true;
            this.rxtScript.Size = new System.Drawing.Size(388, 276);
            this.rxtScript.TabIndex = 1;
            this.rxtScript.WordWrap = false;
            //
            // btnContinue
            //
            this.btnContinue.Location = new System.Drawing.Point(524, 314);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(75, 23);
            this.btnContinue.TabIndex = 2;
            this.btnContinue.Text = "Continue";
            //
            // btnStepOver
            //
            this.btnStepOver.Location = new System.Drawing.Point(605, 314);
            this.btnStepOver.Name = "btnStepOver";
            this.btnStepOver.Size = new System.Drawing.Size(75, 23);
            this.btnStepOver.TabIndex = 3;
            this.btnStepOver.Text = "Step Over";
            //
            // dgvMonitors
            //
            this.dgvMonitors.Location = new System.Drawing.Point(8, 344);
            this.dgvMonitors.Name = "dgvMonitors";
            this.dgvMonitors.Size = new System.Drawing.Size(672, 180);
            this.dgvMonitors.TabIndex = 4;
            //
            // debugContextMenu: enable or disable debugging of the selected scripts
            //
            this.btnDebugEnable.Name = "btnDebugEnable";
            this.btnDebugEnable.Text = "Enable";
            this.btnDebugDisable.Name = "btnDebugDisable";
            this.btnDebugDisable.Text = "Disable";
            this.btnContextMenuOnDgv.Name = "btnContextMenuOnDgv";
            this.btnContextMenuOnDgv.SubItems.Add(this.btnDebugEnable);
            this.btnContextMenuOnDgv.SubItems.Add(this.btnDebugDisable);
            this.debugContextMenu.Items.Add(this.btnContextMenuOnDgv);
            this.debugContextMenu.Name = "debugContextMenu";
            //
            // ScriptDebuggerDialog
            //
            this.ClientSize = new System.Drawing.Size(688, 532);
            this.Controls.Add(this.dgvScriptDebugList);
            this.Controls.Add(this.lblScriptName);
            this.Controls.Add(this.lblDataType);
            this.Controls.Add(this.pnlBreakPoint);
            this.Controls.Add(this.rxtScript);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.btnStepOver);
            this.Controls.Add(this.dgvMonitors);
            this.Controls.Add(this.debugContextMenu);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScriptDebuggerDialog";
            this.ShowIcon = false;
            this.Text = "Script Debugger";
            this.ResumeLayout(false);
        }
    }
}
