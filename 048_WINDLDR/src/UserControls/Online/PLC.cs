// The ribbon group "PLC" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.Online
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class PLC : UserControl
    {
        public ButtonItem btnClearData;
        public ButtonItem btnClearError;
        public ButtonItem btnDataFileManager;
        public ButtonItem btnInitializeDataLink;
        public ButtonItem btnInitializePLC;
        public ButtonItem btnMaintenance;
        public ButtonItem btnStart;
        public ButtonItem btnStatus;
        public ButtonItem btnStop;
        public ButtonItem btnUserProgramExecutionErrorHistory;
        public ItemContainer itemContainerPLC;
        /// <summary>
        /// Eleven items at 60 each make its width of 660, and it is the control's only child.
        /// </summary>
        public RibbonBar ribPLC;

        public PLC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every item is created first, then named and labelled, and only then placed on the bar,
        /// all while layout is suspended so the control does no layout until ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClearData = new ButtonItem();
            this.btnClearError = new ButtonItem();
            this.btnDataFileManager = new ButtonItem();
            this.btnInitializeDataLink = new ButtonItem();
            this.btnInitializePLC = new ButtonItem();
            this.btnMaintenance = new ButtonItem();
            this.btnStart = new ButtonItem();
            this.btnStatus = new ButtonItem();
            this.btnStop = new ButtonItem();
            this.btnUserProgramExecutionErrorHistory = new ButtonItem();
            this.itemContainerPLC = new ItemContainer();
            this.ribPLC = new RibbonBar();
            this.SuspendLayout();
            this.btnClearData.Name = "btnClearData";
            this.btnClearData.Text = "Clear Data";
            this.btnClearError.Name = "btnClearError";
            this.btnClearError.Text = "Clear Error";
            this.btnDataFileManager.Name = "btnDataFileManager";
            this.btnDataFileManager.Text = "Data File Manager";
            this.btnInitializeDataLink.Name = "btnInitializeDataLink";
            this.btnInitializeDataLink.Text = "Initialize Data Link";
            this.btnInitializePLC.Name = "btnInitializePLC";
            this.btnInitializePLC.Text = "Initialize PLC";
            this.btnMaintenance.Name = "btnMaintenance";
            this.btnMaintenance.Text = "Maintenance";
            this.btnStart.Name = "btnStart";
            this.btnStart.Text = "Start";
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.Text = "Status";
            this.btnStop.Name = "btnStop";
            this.btnStop.Text = "Stop";
            this.btnUserProgramExecutionErrorHistory.Name = "btnUserProgramExecutionErrorHistory";
            this.btnUserProgramExecutionErrorHistory.Text = "User Program Execution Error History";
            this.itemContainerPLC.Name = "itemContainerPLC";
            this.ribPLC.Items.AddRange(new BaseItem[] {
            this.btnClearData,
            this.btnClearError,
            this.btnDataFileManager,
            this.btnInitializeDataLink,
            this.btnInitializePLC,
            this.btnMaintenance,
            this.btnStart,
            this.btnStatus,
            this.btnStop,
            this.btnUserProgramExecutionErrorHistory,
            this.itemContainerPLC});
            this.ribPLC.Name = "ribPLC";
            this.ribPLC.Text = "PLC";
            this.ribPLC.Size = new System.Drawing.Size(660, 92);
            this.Controls.Add(this.ribPLC);
            this.Name = "PLC";
            this.ResumeLayout(false);
        }
    }
}
