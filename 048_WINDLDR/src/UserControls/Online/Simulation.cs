// The ribbon group "Simulation" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.UserControls.Online
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class Simulation : UserControl
    {
        public ButtonItem btnPortMonitor;
        public ButtonItem btnPowerLine;
        public ButtonItem btnSimulationSetup;
        public ButtonItem btnStartSimulation;
        /// <summary>
        /// Added to the bar after the four buttons and given no sub-items here.
        /// </summary>
        public ItemContainer itemContainerSimulation;
        public RibbonBar ribSimulation;

        public Simulation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Five items at 60 each give the width of 300, and ResumeLayout(false) ends the suspension
        /// without forcing layout at once.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnPortMonitor = new ButtonItem();
            this.btnPowerLine = new ButtonItem();
            this.btnSimulationSetup = new ButtonItem();
            this.btnStartSimulation = new ButtonItem();
            this.itemContainerSimulation = new ItemContainer();
            this.ribSimulation = new RibbonBar();
            this.SuspendLayout();
            this.btnPortMonitor.Name = "btnPortMonitor";
            this.btnPortMonitor.Text = "Port Monitor";
            this.btnPowerLine.Name = "btnPowerLine";
            this.btnPowerLine.Text = "Power Line";
            this.btnSimulationSetup.Name = "btnSimulationSetup";
            this.btnSimulationSetup.Text = "Simulation Setup";
            this.btnStartSimulation.Name = "btnStartSimulation";
            this.btnStartSimulation.Text = "Start Simulation";
            this.itemContainerSimulation.Name = "itemContainerSimulation";
            this.ribSimulation.Items.AddRange(new BaseItem[] {
            this.btnPortMonitor,
            this.btnPowerLine,
            this.btnSimulationSetup,
            this.btnStartSimulation,
            this.itemContainerSimulation});
            this.ribSimulation.Name = "ribSimulation";
            this.ribSimulation.Text = "Simulation";
            this.ribSimulation.Size = new System.Drawing.Size(300, 92);
            this.Controls.Add(this.ribSimulation);
            this.Name = "Simulation";
            this.ResumeLayout(false);
        }
    }
}
