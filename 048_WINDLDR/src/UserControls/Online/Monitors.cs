// The ribbon group "Monitors" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.Online
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class Monitors : UserControl
    {
        /// <summary>
        /// Public, like every other item here, so the main form can wire handlers and toggle each
        /// one directly.
        /// </summary>
        public ButtonItem btnBatchMonitor;
        public ButtonItem btnCommunicationMonitor;
        public ButtonItem btnCustomMonitor;
        public ButtonItem btnForcedMonitor;
        public ButtonItem btnNewCustomMonitor;
        public ButtonItem btnOnlineEdit;
        public ButtonItem btnPIDMonitor;
        public ButtonItem btnPulseMonitor;
        public ButtonItem btnStartMonitor;
        public ButtonItem btnStartMonitorMain;
        public ItemContainer itemContainerMonitors;
        public ItemContainer itemContainerMonitors2;
        /// <summary>
        /// Sized 600 by 92, it is the one child that the control adds to Controls.
        /// </summary>
        public RibbonBar ribMonitors;

        public Monitors()
        {
            InitializeComponent();
        }

        /// <summary>
        /// All ten buttons and both empty containers are added in one AddRange, so their order in
        /// the array is their order on the bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnBatchMonitor = new ButtonItem();
            this.btnCommunicationMonitor = new ButtonItem();
            this.btnCustomMonitor = new ButtonItem();
            this.btnForcedMonitor = new ButtonItem();
            this.btnNewCustomMonitor = new ButtonItem();
            this.btnOnlineEdit = new ButtonItem();
            this.btnPIDMonitor = new ButtonItem();
            this.btnPulseMonitor = new ButtonItem();
            this.btnStartMonitor = new ButtonItem();
            this.btnStartMonitorMain = new ButtonItem();
            this.itemContainerMonitors = new ItemContainer();
            this.itemContainerMonitors2 = new ItemContainer();
            this.ribMonitors = new RibbonBar();
            this.SuspendLayout();
            this.btnBatchMonitor.Name = "btnBatchMonitor";
            this.btnBatchMonitor.Text = "Batch Monitor";
            this.btnCommunicationMonitor.Name = "btnCommunicationMonitor";
            this.btnCommunicationMonitor.Text = "Communication Monitor";
            this.btnCustomMonitor.Name = "btnCustomMonitor";
            this.btnCustomMonitor.Text = "Custom Monitor";
            this.btnForcedMonitor.Name = "btnForcedMonitor";
            this.btnForcedMonitor.Text = "Forced Monitor";
            this.btnNewCustomMonitor.Name = "btnNewCustomMonitor";
            this.btnNewCustomMonitor.Text = "New Custom Monitor";
            this.btnOnlineEdit.Name = "btnOnlineEdit";
            this.btnOnlineEdit.Text = "Online Edit";
            this.btnPIDMonitor.Name = "btnPIDMonitor";
            this.btnPIDMonitor.Text = "PID Monitor";
            this.btnPulseMonitor.Name = "btnPulseMonitor";
            this.btnPulseMonitor.Text = "Pulse Monitor";
            this.btnStartMonitor.Name = "btnStartMonitor";
            this.btnStartMonitor.Text = "Start Monitor";
            this.btnStartMonitorMain.Name = "btnStartMonitorMain";
            this.btnStartMonitorMain.Text = "Start Monitor Main";
            this.itemContainerMonitors.Name = "itemContainerMonitors";
            this.itemContainerMonitors2.Name = "itemContainerMonitors2";
            this.ribMonitors.Items.AddRange(new BaseItem[] {
            this.btnBatchMonitor,
            this.btnCommunicationMonitor,
            this.btnCustomMonitor,
            this.btnForcedMonitor,
            this.btnNewCustomMonitor,
            this.btnOnlineEdit,
            this.btnPIDMonitor,
            this.btnPulseMonitor,
            this.btnStartMonitor,
            this.btnStartMonitorMain,
            this.itemContainerMonitors,
            this.itemContainerMonitors2});
            this.ribMonitors.Name = "ribMonitors";
            this.ribMonitors.Text = "Monitors";
            this.ribMonitors.Size = new System.Drawing.Size(600, 92);
            this.Controls.Add(this.ribMonitors);
            this.Name = "Monitors";
            this.ResumeLayout(false);
        }
    }
}
