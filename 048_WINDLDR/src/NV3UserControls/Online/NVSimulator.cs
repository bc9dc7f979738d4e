// The ribbon group "NV Simulator" of the main form: a user control holding the RibbonBar that the form moves into its ribbon
// panel, with the items that the form and the screen editor use (blank images).
namespace WINDLDR.NV3UserControls.Online
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class NVSimulator : UserControl
    {
        public ButtonItem BtnSimulator;
        public ButtonItem BtnSimulatorByClearingData;
        public ButtonItem BtnSimulatorByLoadingData;
        public RibbonBar RibbonBarSimulation;

        public NVSimulator()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.BtnSimulator = new ButtonItem();
            this.BtnSimulatorByClearingData = new ButtonItem();
            this.BtnSimulatorByLoadingData = new ButtonItem();
            this.RibbonBarSimulation = new RibbonBar();
            this.SuspendLayout();
            this.BtnSimulator.Name = "BtnSimulator";
            this.BtnSimulator.Text = "Simulator";
            this.BtnSimulatorByClearingData.Name = "BtnSimulatorByClearingData";
            this.BtnSimulatorByClearingData.Text = "Simulator By Clearing Data";
            this.BtnSimulatorByLoadingData.Name = "BtnSimulatorByLoadingData";
            this.BtnSimulatorByLoadingData.Text = "Simulator By Loading Data";
            this.RibbonBarSimulation.Items.AddRange(new BaseItem[] {
            this.BtnSimulator,
            this.BtnSimulatorByClearingData,
            this.BtnSimulatorByLoadingData});
            this.RibbonBarSimulation.Name = "RibbonBarSimulation";
            this.RibbonBarSimulation.Text = "NV Simulator";
            this.RibbonBarSimulation.Size = new System.Drawing.Size(180, 92);
            this.Controls.Add(this.RibbonBarSimulation);
            this.Name = "NVSimulator";
            this.ResumeLayout(false);
        }
    }
}
